//------------------------------------------------------------------------------
// Strongly typed access to the resources of the appointment module
// (Dorrezo.Evlerio.Module.Appointment.Library.SR), in the form of the generated SR classes of the
// other modules; the members are those the module's files use.
//------------------------------------------------------------------------------

namespace Dorrezo.Evlerio.Module.Appointment.Library {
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Dorrezo.Evlerio.Module.Appointment.Library.SR", typeof(SR).Assembly);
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
        
        internal static string Appointment_Minutes_String {
            get {
                return ResourceManager.GetString("Appointment_Minutes_String", resourceCulture);
            }
        }
        
        internal static string AppointmentDocument_Titel {
            get {
                return ResourceManager.GetString("AppointmentDocument_Titel", resourceCulture);
            }
        }
        
        internal static string AppointmentManagementDocument_Titel {
            get {
                return ResourceManager.GetString("AppointmentManagementDocument_Titel", resourceCulture);
            }
        }
        
        internal static string AppointmentPrintList_MandatoryFieldError {
            get {
                return ResourceManager.GetString("AppointmentPrintList_MandatoryFieldError", resourceCulture);
            }
        }
        
        internal static string AppointmentType_CantBeDeleted {
            get {
                return ResourceManager.GetString("AppointmentType_CantBeDeleted", resourceCulture);
            }
        }
        
        internal static string AppointmentType_DoubleNameError {
            get {
                return ResourceManager.GetString("AppointmentType_DoubleNameError", resourceCulture);
            }
        }
        
        internal static string AppointmentType_DoubleShortNameError {
            get {
                return ResourceManager.GetString("AppointmentType_DoubleShortNameError", resourceCulture);
            }
        }
        
        internal static string AppointmentType_DurationError {
            get {
                return ResourceManager.GetString("AppointmentType_DurationError", resourceCulture);
            }
        }
        
        internal static string AppointmentType_MandatoryFieldError {
            get {
                return ResourceManager.GetString("AppointmentType_MandatoryFieldError", resourceCulture);
            }
        }
        
        internal static string AppointmentType_NameReservedWordError {
            get {
                return ResourceManager.GetString("AppointmentType_NameReservedWordError", resourceCulture);
            }
        }
        
        internal static string AppointmentType_ShortNameReservedWordError {
            get {
                return ResourceManager.GetString("AppointmentType_ShortNameReservedWordError", resourceCulture);
            }
        }
        
        internal static string AppointmentType_ToSaveQuestion {
            get {
                return ResourceManager.GetString("AppointmentType_ToSaveQuestion", resourceCulture);
            }
        }
        
        internal static string AppointmentView_BeforeClosingQuestion {
            get {
                return ResourceManager.GetString("AppointmentView_BeforeClosingQuestion", resourceCulture);
            }
        }
        
        internal static string ContextMenu_AppointmentCancelled {
            get {
                return ResourceManager.GetString("ContextMenu_AppointmentCancelled", resourceCulture);
            }
        }
        
        internal static string ContextMenu_AppointmentCopy {
            get {
                return ResourceManager.GetString("ContextMenu_AppointmentCopy", resourceCulture);
            }
        }
        
        internal static string ContextMenu_AppointmentDelete {
            get {
                return ResourceManager.GetString("ContextMenu_AppointmentDelete", resourceCulture);
            }
        }
        
        internal static string ContextMenu_AppointmentDone {
            get {
                return ResourceManager.GetString("ContextMenu_AppointmentDone", resourceCulture);
            }
        }
        
        internal static string ContextMenu_AppointmentNew {
            get {
                return ResourceManager.GetString("ContextMenu_AppointmentNew", resourceCulture);
            }
        }
        
        internal static string ContextMenu_AppointmentOpen {
            get {
                return ResourceManager.GetString("ContextMenu_AppointmentOpen", resourceCulture);
            }
        }
        
        internal static string ContextMenu_AppointmentOpenPatient {
            get {
                return ResourceManager.GetString("ContextMenu_AppointmentOpenPatient", resourceCulture);
            }
        }
        
        internal static string ContextMenu_AppointmentPaste {
            get {
                return ResourceManager.GetString("ContextMenu_AppointmentPaste", resourceCulture);
            }
        }
        
        internal static string ContextMenu_AppointmentPrintList {
            get {
                return ResourceManager.GetString("ContextMenu_AppointmentPrintList", resourceCulture);
            }
        }
        
        internal static string ContextMenu_MovePatientToWR {
            get {
                return ResourceManager.GetString("ContextMenu_MovePatientToWR", resourceCulture);
            }
        }
        
        internal static string ConvertStringToDateTime_Error {
            get {
                return ResourceManager.GetString("ConvertStringToDateTime_Error", resourceCulture);
            }
        }
        
        internal static string ErrorAction_Forbid_Text {
            get {
                return ResourceManager.GetString("ErrorAction_Forbid_Text", resourceCulture);
            }
        }
        
        internal static string ErrorAction_Nothing_Text {
            get {
                return ResourceManager.GetString("ErrorAction_Nothing_Text", resourceCulture);
            }
        }
        
        internal static string ErrorAction_Warning_Text {
            get {
                return ResourceManager.GetString("ErrorAction_Warning_Text", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap fa_patient_16x16 {
            get {
                object obj = ResourceManager.GetObject("fa_patient_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ha_patient_16x16 {
            get {
                object obj = ResourceManager.GetObject("ha_patient_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ha_patient_16x16_Vertreter {
            get {
                object obj = ResourceManager.GetObject("ha_patient_16x16_Vertreter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string MoreAppointmentsTooltip_DayWeekView {
            get {
                return ResourceManager.GetString("MoreAppointmentsTooltip_DayWeekView", resourceCulture);
            }
        }
        
        internal static string MoreAppointmentsTooltip_MonthView {
            get {
                return ResourceManager.GetString("MoreAppointmentsTooltip_MonthView", resourceCulture);
            }
        }
        
        internal static string NewAppointment_NoResultsMessage {
            get {
                return ResourceManager.GetString("NewAppointment_NoResultsMessage", resourceCulture);
            }
        }
        
        internal static string NewAppointment_ResultsMessage {
            get {
                return ResourceManager.GetString("NewAppointment_ResultsMessage", resourceCulture);
            }
        }
        
        internal static string NewAppointment_TimeError {
            get {
                return ResourceManager.GetString("NewAppointment_TimeError", resourceCulture);
            }
        }
        
        internal static string NewAppointment_TimeErrorNullDuration {
            get {
                return ResourceManager.GetString("NewAppointment_TimeErrorNullDuration", resourceCulture);
            }
        }
        
        internal static string NewAppointment_TitleEmptyError {
            get {
                return ResourceManager.GetString("NewAppointment_TitleEmptyError", resourceCulture);
            }
        }
        
        internal static string NewAppointmentDialog_Change {
            get {
                return ResourceManager.GetString("NewAppointmentDialog_Change", resourceCulture);
            }
        }
        
        internal static string NewAppointmentDialog_CreateNew {
            get {
                return ResourceManager.GetString("NewAppointmentDialog_CreateNew", resourceCulture);
            }
        }
        
        internal static string NewAppointmentDialog_EmptyTimeQuestion {
            get {
                return ResourceManager.GetString("NewAppointmentDialog_EmptyTimeQuestion", resourceCulture);
            }
        }
        
        internal static string NewAppointmentDialog_SaveQuestion {
            get {
                return ResourceManager.GetString("NewAppointmentDialog_SaveQuestion", resourceCulture);
            }
        }
        
        internal static string OutOfConsultationHours_ForbiddenMessage {
            get {
                return ResourceManager.GetString("OutOfConsultationHours_ForbiddenMessage", resourceCulture);
            }
        }
        
        internal static string OutOfConsultationHours_WarningMessage {
            get {
                return ResourceManager.GetString("OutOfConsultationHours_WarningMessage", resourceCulture);
            }
        }
        
        internal static string PatientConflict_ForbiddenMessage {
            get {
                return ResourceManager.GetString("PatientConflict_ForbiddenMessage", resourceCulture);
            }
        }
        
        internal static string PatientConflict_WarningMessage {
            get {
                return ResourceManager.GetString("PatientConflict_WarningMessage", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap privatpatient_16x16 {
            get {
                object obj = ResourceManager.GetObject("privatpatient_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Question_DeleteAppointment {
            get {
                return ResourceManager.GetString("Question_DeleteAppointment", resourceCulture);
            }
        }
        
        internal static string Question_DeleteAppointmentType {
            get {
                return ResourceManager.GetString("Question_DeleteAppointmentType", resourceCulture);
            }
        }
        
        internal static string Question_DeleteSpecialAppointment {
            get {
                return ResourceManager.GetString("Question_DeleteSpecialAppointment", resourceCulture);
            }
        }
        
        internal static string Ribbon_AppointmentManagementText {
            get {
                return ResourceManager.GetString("Ribbon_AppointmentManagementText", resourceCulture);
            }
        }
        
        internal static string Ribbon_AppointmentManagementTooltip {
            get {
                return ResourceManager.GetString("Ribbon_AppointmentManagementTooltip", resourceCulture);
            }
        }
        
        internal static string Ribbon_AppointmentText {
            get {
                return ResourceManager.GetString("Ribbon_AppointmentText", resourceCulture);
            }
        }
        
        internal static string Ribbon_AppointmentTooltip {
            get {
                return ResourceManager.GetString("Ribbon_AppointmentTooltip", resourceCulture);
            }
        }
        
        internal static string Ribbon_Group_Appointments {
            get {
                return ResourceManager.GetString("Ribbon_Group_Appointments", resourceCulture);
            }
        }
        
        internal static string RibbonAppointmentsPrintApp {
            get {
                return ResourceManager.GetString("RibbonAppointmentsPrintApp", resourceCulture);
            }
        }
        
        internal static string ScheduleConflich_ForbiddenMessage {
            get {
                return ResourceManager.GetString("ScheduleConflich_ForbiddenMessage", resourceCulture);
            }
        }
        
        internal static string ScheduleConflict_WarningMessage {
            get {
                return ResourceManager.GetString("ScheduleConflict_WarningMessage", resourceCulture);
            }
        }
        
        internal static string SpecialAppointment_EndNotValid {
            get {
                return ResourceManager.GetString("SpecialAppointment_EndNotValid", resourceCulture);
            }
        }
        
        internal static string SpecialAppointment_MandatoryFieldError {
            get {
                return ResourceManager.GetString("SpecialAppointment_MandatoryFieldError", resourceCulture);
            }
        }
        
        internal static string SpecialAppointment_StartAfterEndErrorMessage {
            get {
                return ResourceManager.GetString("SpecialAppointment_StartAfterEndErrorMessage", resourceCulture);
            }
        }
        
        internal static string SpecialAppointment_StartNotValid {
            get {
                return ResourceManager.GetString("SpecialAppointment_StartNotValid", resourceCulture);
            }
        }
        
        internal static string SpecialAppointment_ToSaveQuestion {
            get {
                return ResourceManager.GetString("SpecialAppointment_ToSaveQuestion", resourceCulture);
            }
        }
        
        internal static string String_Friday {
            get {
                return ResourceManager.GetString("String_Friday", resourceCulture);
            }
        }
        
        internal static string String_Monday {
            get {
                return ResourceManager.GetString("String_Monday", resourceCulture);
            }
        }
        
        internal static string String_NewAppointmentType {
            get {
                return ResourceManager.GetString("String_NewAppointmentType", resourceCulture);
            }
        }
        
        internal static string String_NewSpecialAppointment {
            get {
                return ResourceManager.GetString("String_NewSpecialAppointment", resourceCulture);
            }
        }
        
        internal static string String_Nothing {
            get {
                return ResourceManager.GetString("String_Nothing", resourceCulture);
            }
        }
        
        internal static string String_Saturday {
            get {
                return ResourceManager.GetString("String_Saturday", resourceCulture);
            }
        }
        
        internal static string String_Sunday {
            get {
                return ResourceManager.GetString("String_Sunday", resourceCulture);
            }
        }
        
        internal static string String_Thursday {
            get {
                return ResourceManager.GetString("String_Thursday", resourceCulture);
            }
        }
        
        internal static string String_Tuesday {
            get {
                return ResourceManager.GetString("String_Tuesday", resourceCulture);
            }
        }
        
        internal static string String_Wednesday {
            get {
                return ResourceManager.GetString("String_Wednesday", resourceCulture);
            }
        }
        
        internal static string SubView_Day {
            get {
                return ResourceManager.GetString("SubView_Day", resourceCulture);
            }
        }
        
        internal static string SubView_Employee {
            get {
                return ResourceManager.GetString("SubView_Employee", resourceCulture);
            }
        }
        
        internal static string SubView_Month {
            get {
                return ResourceManager.GetString("SubView_Month", resourceCulture);
            }
        }
        
        internal static string SubView_Week {
            get {
                return ResourceManager.GetString("SubView_Week", resourceCulture);
            }
        }
        
        internal static string TreeViewNode_AppointmentPrintList {
            get {
                return ResourceManager.GetString("TreeViewNode_AppointmentPrintList", resourceCulture);
            }
        }
        
        internal static string TreeViewNode_AppointmentTypes {
            get {
                return ResourceManager.GetString("TreeViewNode_AppointmentTypes", resourceCulture);
            }
        }
        
        internal static string TreeViewNode_CalenderProperties {
            get {
                return ResourceManager.GetString("TreeViewNode_CalenderProperties", resourceCulture);
            }
        }
        
        internal static string TreeViewNode_PracticeOpenHours {
            get {
                return ResourceManager.GetString("TreeViewNode_PracticeOpenHours", resourceCulture);
            }
        }
        
        internal static string TreeViewNode_SpecialAppointments {
            get {
                return ResourceManager.GetString("TreeViewNode_SpecialAppointments", resourceCulture);
            }
        }
        
        internal static string UserView_AdvancedEducation {
            get {
                return ResourceManager.GetString("UserView_AdvancedEducation", resourceCulture);
            }
        }
        
        internal static string UserView_Holiday {
            get {
                return ResourceManager.GetString("UserView_Holiday", resourceCulture);
            }
        }
        
        internal static string UserView_Illness {
            get {
                return ResourceManager.GetString("UserView_Illness", resourceCulture);
            }
        }
        
        internal static string UserView_NoEntry {
            get {
                return ResourceManager.GetString("UserView_NoEntry", resourceCulture);
            }
        }
        
        internal static string UserView_NoEntryShort {
            get {
                return ResourceManager.GetString("UserView_NoEntryShort", resourceCulture);
            }
        }
        
        internal static string UserView_USum {
            get {
                return ResourceManager.GetString("UserView_USum", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap VIP_Partient_16x16 {
            get {
                object obj = ResourceManager.GetObject("VIP_Partient_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
    }
}
