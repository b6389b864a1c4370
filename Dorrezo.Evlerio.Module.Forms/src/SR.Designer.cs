namespace Dorrezo.Evlerio.Module.Forms {
    using System;
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class SR {
        
        private static System.Resources.ResourceManager resourceMan;
        
        private static System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal SR() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Dorrezo.Evlerio.Module.Forms.SR", typeof(SR).Assembly);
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
        
        internal static string ArgumentNullException {
            get {
                return ResourceManager.GetString("ArgumentNullException", resourceCulture);
            }
        }
        
        internal static string Bar_BG_OwnForms_Text {
            get {
                return ResourceManager.GetString("Bar_BG_OwnForms_Text", resourceCulture);
            }
        }
        
        internal static string Bar_KvForms_Text {
            get {
                return ResourceManager.GetString("Bar_KvForms_Text", resourceCulture);
            }
        }
        
        internal static string Bar_OtherForms_Text {
            get {
                return ResourceManager.GetString("Bar_OtherForms_Text", resourceCulture);
            }
        }
        
        internal static string Bar_OwnForms_Text {
            get {
                return ResourceManager.GetString("Bar_OwnForms_Text", resourceCulture);
            }
        }
        
        internal static global::System.Drawing.Bitmap BG_UV_Trager_16x16 {
            get {
                object obj = ResourceManager.GetObject("BG_UV_Trager_16x16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Button_PrinterSettings_Text {
            get {
                return ResourceManager.GetString("Button_PrinterSettings_Text", resourceCulture);
            }
        }
        
        internal static string CentralPrint_InitFailed {
            get {
                return ResourceManager.GetString("CentralPrint_InitFailed", resourceCulture);
            }
        }
        
        internal static string CentralPrintControl_DataRowHasNoTableException {
            get {
                return ResourceManager.GetString("CentralPrintControl_DataRowHasNoTableException", resourceCulture);
            }
        }
        
        internal static string CentralPrintJob_PrintJobFilter_ShowCentralPrintAll {
            get {
                return ResourceManager.GetString("CentralPrintJob_PrintJobFilter_ShowCentralPrintAll", resourceCulture);
            }
        }
        
        internal static string CentralPrintJob_PrintJobFilter_ShowCentralPrintFinished {
            get {
                return ResourceManager.GetString("CentralPrintJob_PrintJobFilter_ShowCentralPrintFinished", resourceCulture);
            }
        }
        
        internal static string CentralPrintJob_PrintJobFilter_ShowCentralPrintWaiting {
            get {
                return ResourceManager.GetString("CentralPrintJob_PrintJobFilter_ShowCentralPrintWaiting", resourceCulture);
            }
        }
        
        internal static string Command_Category_Formular {
            get {
                return ResourceManager.GetString("Command_Category_Formular", resourceCulture);
            }
        }
        
        internal static string Command_Category_Misc {
            get {
                return ResourceManager.GetString("Command_Category_Misc", resourceCulture);
            }
        }
        
        internal static string Command_ConfigurePrint_Caption {
            get {
                return ResourceManager.GetString("Command_ConfigurePrint_Caption", resourceCulture);
            }
        }
        
        internal static string Command_ConfigurePrint_ToolTip {
            get {
                return ResourceManager.GetString("Command_ConfigurePrint_ToolTip", resourceCulture);
            }
        }
        
        internal static string Command_FormularClose_Caption {
            get {
                return ResourceManager.GetString("Command_FormularClose_Caption", resourceCulture);
            }
        }
        
        internal static string Command_FormularClose_ToolTip {
            get {
                return ResourceManager.GetString("Command_FormularClose_ToolTip", resourceCulture);
            }
        }
        
        internal static string Command_FormularSave_Caption {
            get {
                return ResourceManager.GetString("Command_FormularSave_Caption", resourceCulture);
            }
        }
        
        internal static string Command_FormularSave_ToolTip {
            get {
                return ResourceManager.GetString("Command_FormularSave_ToolTip", resourceCulture);
            }
        }
        
        internal static string Command_OpenCentralPrint_Caption {
            get {
                return ResourceManager.GetString("Command_OpenCentralPrint_Caption", resourceCulture);
            }
        }
        
        internal static string Command_OpenCentralPrint_ToolTip {
            get {
                return ResourceManager.GetString("Command_OpenCentralPrint_ToolTip", resourceCulture);
            }
        }
        
        internal static string Command_Print_Caption {
            get {
                return ResourceManager.GetString("Command_Print_Caption", resourceCulture);
            }
        }
        
        internal static string Command_Print_ToolTip {
            get {
                return ResourceManager.GetString("Command_Print_ToolTip", resourceCulture);
            }
        }
        
        internal static string Command_ShowPreview_Caption {
            get {
                return ResourceManager.GetString("Command_ShowPreview_Caption", resourceCulture);
            }
        }
        
        internal static string Command_ShowPreview_ToolTip {
            get {
                return ResourceManager.GetString("Command_ShowPreview_ToolTip", resourceCulture);
            }
        }
        
        internal static string Command_ZoomFit_Caption {
            get {
                return ResourceManager.GetString("Command_ZoomFit_Caption", resourceCulture);
            }
        }
        
        internal static string Command_ZoomFit_ToolTip {
            get {
                return ResourceManager.GetString("Command_ZoomFit_ToolTip", resourceCulture);
            }
        }
        
        internal static string Command_ZoomIn_Caption {
            get {
                return ResourceManager.GetString("Command_ZoomIn_Caption", resourceCulture);
            }
        }
        
        internal static string Command_ZoomIn_ToolTip {
            get {
                return ResourceManager.GetString("Command_ZoomIn_ToolTip", resourceCulture);
            }
        }
        
        internal static string Command_ZoomOut_Caption {
            get {
                return ResourceManager.GetString("Command_ZoomOut_Caption", resourceCulture);
            }
        }
        
        internal static string Command_ZoomOut_ToolTip {
            get {
                return ResourceManager.GetString("Command_ZoomOut_ToolTip", resourceCulture);
            }
        }
        
        internal static string Command_ZoomRestore_Caption {
            get {
                return ResourceManager.GetString("Command_ZoomRestore_Caption", resourceCulture);
            }
        }
        
        internal static string Command_ZoomRestore_ToolTip {
            get {
                return ResourceManager.GetString("Command_ZoomRestore_ToolTip", resourceCulture);
            }
        }
        
        internal static string DiagnosisTextPrinting_ICD {
            get {
                return ResourceManager.GetString("DiagnosisTextPrinting_ICD", resourceCulture);
            }
        }
        
        internal static string DiagnosisTextPrinting_ICDPLAIN {
            get {
                return ResourceManager.GetString("DiagnosisTextPrinting_ICDPLAIN", resourceCulture);
            }
        }
        
        internal static string DiagnosisTextPrinting_PLAIN {
            get {
                return ResourceManager.GetString("DiagnosisTextPrinting_PLAIN", resourceCulture);
            }
        }
        
        internal static string DiagnosisTextPrinting_PLAINICD {
            get {
                return ResourceManager.GetString("DiagnosisTextPrinting_PLAINICD", resourceCulture);
            }
        }
        
        internal static string EPrescription {
            get {
                return ResourceManager.GetString("EPrescription", resourceCulture);
            }
        }
        
        internal static global::System.Drawing.Bitmap eRezept_16 {
            get {
                object obj = ResourceManager.GetObject("eRezept_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap eRezept_32 {
            get {
                object obj = ResourceManager.GetObject("eRezept_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Form_A13_Arzt_32 {
            get {
                object obj = ResourceManager.GetObject("Form_A13_Arzt_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Form_A13_Arzt_64 {
            get {
                object obj = ResourceManager.GetObject("Form_A13_Arzt_64", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Form_Hypertonie_64 {
            get {
                object obj = ResourceManager.GetObject("Form_Hypertonie_64", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Form_Krankenhaus_64 {
            get {
                object obj = ResourceManager.GetObject("Form_Krankenhaus_64", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Form_Patientenkopf_64 {
            get {
                object obj = ResourceManager.GetObject("Form_Patientenkopf_64", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Form_Ueberweisung_64 {
            get {
                object obj = ResourceManager.GetObject("Form_Ueberweisung_64", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Form_Wunddokumentation_64 {
            get {
                object obj = ResourceManager.GetObject("Form_Wunddokumentation_64", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Forms_BtmPrescription_Caption {
            get {
                return ResourceManager.GetString("Forms_BtmPrescription_Caption", resourceCulture);
            }
        }
        
        internal static string Forms_ePrescription {
            get {
                return ResourceManager.GetString("Forms_ePrescription", resourceCulture);
            }
        }
        
        internal static string Forms_EPrescription_Caption {
            get {
                return ResourceManager.GetString("Forms_EPrescription_Caption", resourceCulture);
            }
        }
        
        internal static string Forms_GreenPrescription_Caption {
            get {
                return ResourceManager.GetString("Forms_GreenPrescription_Caption", resourceCulture);
            }
        }
        
        internal static string Forms_GreenPrescription_ToolTip {
            get {
                return ResourceManager.GetString("Forms_GreenPrescription_ToolTip", resourceCulture);
            }
        }
        
        internal static string Forms_KvPrescription_Caption {
            get {
                return ResourceManager.GetString("Forms_KvPrescription_Caption", resourceCulture);
            }
        }
        
        internal static string Forms_KvPrescriptionClassic_Caption {
            get {
                return ResourceManager.GetString("Forms_KvPrescriptionClassic_Caption", resourceCulture);
            }
        }
        
        internal static string Forms_PrivateBTM_Caption {
            get {
                return ResourceManager.GetString("Forms_PrivateBTM_Caption", resourceCulture);
            }
        }
        
        internal static string Forms_PrivatePrescription_Caption {
            get {
                return ResourceManager.GetString("Forms_PrivatePrescription_Caption", resourceCulture);
            }
        }
        
        internal static string Forms_SSBPrescription_Caption {
            get {
                return ResourceManager.GetString("Forms_SSBPrescription_Caption", resourceCulture);
            }
        }
        
        internal static string Forms_SSBPrescription_Key {
            get {
                return ResourceManager.GetString("Forms_SSBPrescription_Key", resourceCulture);
            }
        }
        
        internal static string Forms_SSBPrescription_ToolTip {
            get {
                return ResourceManager.GetString("Forms_SSBPrescription_ToolTip", resourceCulture);
            }
        }
        
        internal static global::System.Drawing.Bitmap formular_big {
            get {
                object obj = ResourceManager.GetObject("formular_big", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Formular_InitializationFailedException {
            get {
                return ResourceManager.GetString("Formular_InitializationFailedException", resourceCulture);
            }
        }
        
        internal static string Formular_K7_90 {
            get {
                return ResourceManager.GetString("Formular_K7_90", resourceCulture);
            }
        }
        
        internal static string Formular_NoCostUnitAvailable {
            get {
                return ResourceManager.GetString("Formular_NoCostUnitAvailable", resourceCulture);
            }
        }
        
        internal static string Formular_P2_160 {
            get {
                return ResourceManager.GetString("Formular_P2_160", resourceCulture);
            }
        }
        
        internal static string Formular_P7_100_current {
            get {
                return ResourceManager.GetString("Formular_P7_100_current", resourceCulture);
            }
        }
        
        internal static string Formular_P7_100_explicit {
            get {
                return ResourceManager.GetString("Formular_P7_100_explicit", resourceCulture);
            }
        }
        
        internal static string Formular_Save_PatientDeleted {
            get {
                return ResourceManager.GetString("Formular_Save_PatientDeleted", resourceCulture);
            }
        }
        
        internal static string Formular_Save_Question {
            get {
                return ResourceManager.GetString("Formular_Save_Question", resourceCulture);
            }
        }
        
        internal static string Formular_SerializationFailedException {
            get {
                return ResourceManager.GetString("Formular_SerializationFailedException", resourceCulture);
            }
        }
        
        internal static string Formular_ZoomAlreadyFitted {
            get {
                return ResourceManager.GetString("Formular_ZoomAlreadyFitted", resourceCulture);
            }
        }
        
        internal static string FormularCommand_StringIsNullOrEmptyException {
            get {
                return ResourceManager.GetString("FormularCommand_StringIsNullOrEmptyException", resourceCulture);
            }
        }
        
        internal static string FormularLazyLoader_InvalidDetailType {
            get {
                return ResourceManager.GetString("FormularLazyLoader_InvalidDetailType", resourceCulture);
            }
        }
        
        internal static string FormularLazyLoader_InvalidSystemEntryType {
            get {
                return ResourceManager.GetString("FormularLazyLoader_InvalidSystemEntryType", resourceCulture);
            }
        }
        
        internal static string FormularPrintConfiguration_PleaseWait {
            get {
                return ResourceManager.GetString("FormularPrintConfiguration_PleaseWait", resourceCulture);
            }
        }
        
        internal static string FormularPrintDocument_CalcMMPerPixelFailedException {
            get {
                return ResourceManager.GetString("FormularPrintDocument_CalcMMPerPixelFailedException", resourceCulture);
            }
        }
        
        internal static string FormularPrintDocument_ExceptionOccured {
            get {
                return ResourceManager.GetString("FormularPrintDocument_ExceptionOccured", resourceCulture);
            }
        }
        
        internal static string FormularPrintDocument_NoPrintSettingsAvailable {
            get {
                return ResourceManager.GetString("FormularPrintDocument_NoPrintSettingsAvailable", resourceCulture);
            }
        }
        
        internal static string FormularPrintDocument_PaperKindNotSupportedException {
            get {
                return ResourceManager.GetString("FormularPrintDocument_PaperKindNotSupportedException", resourceCulture);
            }
        }
        
        internal static string FormularPrinterAccess_NoPrintersInstalled {
            get {
                return ResourceManager.GetString("FormularPrinterAccess_NoPrintersInstalled", resourceCulture);
            }
        }
        
        internal static string FormularPrinterAccess_PreviewNotPossible {
            get {
                return ResourceManager.GetString("FormularPrinterAccess_PreviewNotPossible", resourceCulture);
            }
        }
        
        internal static string FormularPrinterAccess_PrinterNameNotAvAtWSException {
            get {
                return ResourceManager.GetString("FormularPrinterAccess_PrinterNameNotAvAtWSException", resourceCulture);
            }
        }
        
        internal static string FormularService_CreateFormularNoScheinException {
            get {
                return ResourceManager.GetString("FormularService_CreateFormularNoScheinException", resourceCulture);
            }
        }
        
        internal static string FormularService_CreateFormularPatientDataException {
            get {
                return ResourceManager.GetString("FormularService_CreateFormularPatientDataException", resourceCulture);
            }
        }
        
        internal static string FormularTools_CustomAttibuteNotFoundException {
            get {
                return ResourceManager.GetString("FormularTools_CustomAttibuteNotFoundException", resourceCulture);
            }
        }
        
        internal static string FormularTools_TypeIsNoEnumException {
            get {
                return ResourceManager.GetString("FormularTools_TypeIsNoEnumException", resourceCulture);
            }
        }
        
        internal static string Gallery_BG_A13_Text {
            get {
                return ResourceManager.GetString("Gallery_BG_A13_Text", resourceCulture);
            }
        }
        
        internal static string Gallery_BG_F1050_Text {
            get {
                return ResourceManager.GetString("Gallery_BG_F1050_Text", resourceCulture);
            }
        }
        
        internal static string Gallery_BG_F1100_Text {
            get {
                return ResourceManager.GetString("Gallery_BG_F1100_Text", resourceCulture);
            }
        }
        
        internal static string Gallery_BG_F6000_Text {
            get {
                return ResourceManager.GetString("Gallery_BG_F6000_Text", resourceCulture);
            }
        }
        
        internal static string Gallery_BG_F6050_Text {
            get {
                return ResourceManager.GetString("Gallery_BG_F6050_Text", resourceCulture);
            }
        }
        
        internal static string Gallery_BG_F6052_Text {
            get {
                return ResourceManager.GetString("Gallery_BG_F6052_Text", resourceCulture);
            }
        }
        
        internal static string Gallery_BG_F6120_Text {
            get {
                return ResourceManager.GetString("Gallery_BG_F6120_Text", resourceCulture);
            }
        }
        
        internal static string Gallery_BG_F6122_Text {
            get {
                return ResourceManager.GetString("Gallery_BG_F6122_Text", resourceCulture);
            }
        }
        
        internal static string Gallery_BG_UEARZT_Text {
            get {
                return ResourceManager.GetString("Gallery_BG_UEARZT_Text", resourceCulture);
            }
        }
        
        internal static string Gallery_Hospital_Text {
            get {
                return ResourceManager.GetString("Gallery_Hospital_Text", resourceCulture);
            }
        }
        
        internal static string Gallery_Hospital_ToolTipText {
            get {
                return ResourceManager.GetString("Gallery_Hospital_ToolTipText", resourceCulture);
            }
        }
        
        internal static string Gallery_Hypertonia_Text {
            get {
                return ResourceManager.GetString("Gallery_Hypertonia_Text", resourceCulture);
            }
        }
        
        internal static string Gallery_PatientHeader_Text {
            get {
                return ResourceManager.GetString("Gallery_PatientHeader_Text", resourceCulture);
            }
        }
        
        internal static string Gallery_PatientHeader_ToolTipText {
            get {
                return ResourceManager.GetString("Gallery_PatientHeader_ToolTipText", resourceCulture);
            }
        }
        
        internal static string Gallery_Referral_Text {
            get {
                return ResourceManager.GetString("Gallery_Referral_Text", resourceCulture);
            }
        }
        
        internal static string Gallery_Referral_ToolTipText {
            get {
                return ResourceManager.GetString("Gallery_Referral_ToolTipText", resourceCulture);
            }
        }
        
        internal static string Gallery_WoundDoc_Text {
            get {
                return ResourceManager.GetString("Gallery_WoundDoc_Text", resourceCulture);
            }
        }
        
        internal static string Group_BG_OwnForms_Text {
            get {
                return ResourceManager.GetString("Group_BG_OwnForms_Text", resourceCulture);
            }
        }
        
        internal static string Group_Edit_Text {
            get {
                return ResourceManager.GetString("Group_Edit_Text", resourceCulture);
            }
        }
        
        internal static string Group_KvForms_Text {
            get {
                return ResourceManager.GetString("Group_KvForms_Text", resourceCulture);
            }
        }
        
        internal static string Group_KvMiscForms_Text {
            get {
                return ResourceManager.GetString("Group_KvMiscForms_Text", resourceCulture);
            }
        }
        
        internal static string Group_OtherForms_Text {
            get {
                return ResourceManager.GetString("Group_OtherForms_Text", resourceCulture);
            }
        }
        
        internal static string Group_OwnForms_Text {
            get {
                return ResourceManager.GetString("Group_OwnForms_Text", resourceCulture);
            }
        }
        
        internal static string Group_Prescriptions_Text {
            get {
                return ResourceManager.GetString("Group_Prescriptions_Text", resourceCulture);
            }
        }
        
        internal static string Dorrezo_Evlerio_Module_Forms_Print_CentralPrintControl_sortedListViewPrintJobs_DoctorName {
            get {
                return ResourceManager.GetString("Dorrezo_Evlerio_Module_Forms_Print_CentralPrintControl_sortedListViewPrintJobs_DoctorN" +
                        "ame", resourceCulture);
            }
        }
        
        internal static string Dorrezo_Evlerio_Module_Forms_Print_CentralPrintControl_sortedListViewPrintJobs_FormInstanceCreationDate {
            get {
                return ResourceManager.GetString("Dorrezo_Evlerio_Module_Forms_Print_CentralPrintControl_sortedListViewPrintJobs_FormInst" +
                        "anceCreationDate", resourceCulture);
            }
        }
        
        internal static string Dorrezo_Evlerio_Module_Forms_Print_CentralPrintControl_sortedListViewPrintJobs_forminstancid {
            get {
                return ResourceManager.GetString("Dorrezo_Evlerio_Module_Forms_Print_CentralPrintControl_sortedListViewPrintJobs_formins" +
                        "tancid", resourceCulture);
            }
        }
        
        internal static string Dorrezo_Evlerio_Module_Forms_Print_CentralPrintControl_sortedListViewPrintJobs_FormularName {
            get {
                return ResourceManager.GetString("Dorrezo_Evlerio_Module_Forms_Print_CentralPrintControl_sortedListViewPrintJobs_Formular" +
                        "Name", resourceCulture);
            }
        }
        
        internal static string Dorrezo_Evlerio_Module_Forms_Print_CentralPrintControl_sortedListViewPrintJobs_PatientBirthday {
            get {
                return ResourceManager.GetString("Dorrezo_Evlerio_Module_Forms_Print_CentralPrintControl_sortedListViewPrintJobs_Patient" +
                        "Birthday", resourceCulture);
            }
        }
        
        internal static string Dorrezo_Evlerio_Module_Forms_Print_CentralPrintControl_sortedListViewPrintJobs_PatientFirstName {
            get {
                return ResourceManager.GetString("Dorrezo_Evlerio_Module_Forms_Print_CentralPrintControl_sortedListViewPrintJobs_Patient" +
                        "FirstName", resourceCulture);
            }
        }
        
        internal static string Dorrezo_Evlerio_Module_Forms_Print_CentralPrintControl_sortedListViewPrintJobs_PatientName {
            get {
                return ResourceManager.GetString("Dorrezo_Evlerio_Module_Forms_Print_CentralPrintControl_sortedListViewPrintJobs_Patient" +
                        "Name", resourceCulture);
            }
        }
        
        internal static string Dorrezo_Evlerio_Module_Forms_Print_CentralPrintControl_sortedListViewPrintJobs_PrintJobDate {
            get {
                return ResourceManager.GetString("Dorrezo_Evlerio_Module_Forms_Print_CentralPrintControl_sortedListViewPrintJobs_PrintJob" +
                        "Date", resourceCulture);
            }
        }
        
        internal static string Dorrezo_Evlerio_Module_Forms_Print_CentralPrintControl_sortedListViewPrintJobs_PrintJobStation {
            get {
                return ResourceManager.GetString("Dorrezo_Evlerio_Module_Forms_Print_CentralPrintControl_sortedListViewPrintJobs_PrintJob" +
                        "Station", resourceCulture);
            }
        }
        
        internal static string Dorrezo_Evlerio_Module_Forms_Print_CentralPrintControl_sortedListViewPrintJobs_PrintJobStatusImage {
            get {
                return ResourceManager.GetString("Dorrezo_Evlerio_Module_Forms_Print_CentralPrintControl_sortedListViewPrintJobs_PrintJob" +
                        "StatusImage", resourceCulture);
            }
        }
        
        internal static string Dorrezo_Evlerio_Module_Forms_Print_CentralPrintControl_sortedListViewPrintJobs_UserName {
            get {
                return ResourceManager.GetString("Dorrezo_Evlerio_Module_Forms_Print_CentralPrintControl_sortedListViewPrintJobs_UserName" +
                        "", resourceCulture);
            }
        }
        
        internal static string Medication_BtmNotAllowedAtKv {
            get {
                return ResourceManager.GetString("Medication_BtmNotAllowedAtKv", resourceCulture);
            }
        }
        
        internal static string Medication_IsFull {
            get {
                return ResourceManager.GetString("Medication_IsFull", resourceCulture);
            }
        }
        
        internal static string Medication_NonBtmNotAllowedOnBtm {
            get {
                return ResourceManager.GetString("Medication_NonBtmNotAllowedOnBtm", resourceCulture);
            }
        }
        
        internal static string MedicationSearch_Name {
            get {
                return ResourceManager.GetString("MedicationSearch_Name", resourceCulture);
            }
        }
        
        internal static string NoProofOfInsurance_PrintWarning {
            get {
                return ResourceManager.GetString("NoProofOfInsurance_PrintWarning", resourceCulture);
            }
        }
        
        internal static string OptionPages_CentralPrinting {
            get {
                return ResourceManager.GetString("OptionPages_CentralPrinting", resourceCulture);
            }
        }
        
        internal static string PatientHeader_RetrievePatientDataFailed {
            get {
                return ResourceManager.GetString("PatientHeader_RetrievePatientDataFailed", resourceCulture);
            }
        }
        
        internal static global::System.Drawing.Bitmap printersettings_small {
            get {
                object obj = ResourceManager.GetObject("printersettings_small", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap RezeptBtM_16 {
            get {
                object obj = ResourceManager.GetObject("RezeptBtM_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap RezeptBtM_32 {
            get {
                object obj = ResourceManager.GetObject("RezeptBtM_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap RezeptGruen_16 {
            get {
                object obj = ResourceManager.GetObject("RezeptGruen_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap RezeptGruen_32 {
            get {
                object obj = ResourceManager.GetObject("RezeptGruen_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap RezeptKasse_16 {
            get {
                object obj = ResourceManager.GetObject("RezeptKasse_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap RezeptKasse_32 {
            get {
                object obj = ResourceManager.GetObject("RezeptKasse_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap RezeptPrivat_16 {
            get {
                object obj = ResourceManager.GetObject("RezeptPrivat_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap RezeptPrivat_32 {
            get {
                object obj = ResourceManager.GetObject("RezeptPrivat_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Ribbon_GKV {
            get {
                return ResourceManager.GetString("Ribbon_GKV", resourceCulture);
            }
        }
        
        internal static string Ribbon_Private {
            get {
                return ResourceManager.GetString("Ribbon_Private", resourceCulture);
            }
        }
        
        internal static string RibbonEdit {
            get {
                return ResourceManager.GetString("RibbonEdit", resourceCulture);
            }
        }
        
        internal static string RibbonForms {
            get {
                return ResourceManager.GetString("RibbonForms", resourceCulture);
            }
        }
        
        internal static string RibbonRecipes {
            get {
                return ResourceManager.GetString("RibbonRecipes", resourceCulture);
            }
        }
        
        internal static global::System.Drawing.Bitmap SSB_RezeptSSB_16 {
            get {
                object obj = ResourceManager.GetObject("SSB_RezeptSSB_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap SSB_RezeptSSB_32 {
            get {
                object obj = ResourceManager.GetObject("SSB_RezeptSSB_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string StandardOutputDevices_CENTRALPRINT {
            get {
                return ResourceManager.GetString("StandardOutputDevices_CENTRALPRINT", resourceCulture);
            }
        }
        
        internal static string StandardOutputDevices_DEFAULTPRINTER {
            get {
                return ResourceManager.GetString("StandardOutputDevices_DEFAULTPRINTER", resourceCulture);
            }
        }
        
        internal static string StandardOutputDevices_PAGEVIEW {
            get {
                return ResourceManager.GetString("StandardOutputDevices_PAGEVIEW", resourceCulture);
            }
        }
        
        internal static string StandardOutputDevices_PRINTERSELECTION {
            get {
                return ResourceManager.GetString("StandardOutputDevices_PRINTERSELECTION", resourceCulture);
            }
        }
        
        internal static global::System.Drawing.Bitmap VANDG_BTM_Rezept {
            get {
                object obj = ResourceManager.GetObject("VANDG_BTM_Rezept", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap VANDG_Gruenes_Rezept {
            get {
                object obj = ResourceManager.GetObject("VANDG_Gruenes_Rezept", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap VANDG_KHEinweisung {
            get {
                object obj = ResourceManager.GetObject("VANDG_KHEinweisung", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap VANDG_KV_Rezept {
            get {
                object obj = ResourceManager.GetObject("VANDG_KV_Rezept", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap VANDG_Privatrezept {
            get {
                object obj = ResourceManager.GetObject("VANDG_Privatrezept", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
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
