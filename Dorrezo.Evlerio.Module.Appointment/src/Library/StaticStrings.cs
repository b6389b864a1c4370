/*
 * Holds the string keys the module uses to identify context-menu tools, image entries, navigation
 * tree nodes and document views. The code that creates an item and the code that looks it up both
 * read the same field, so they always use the same text.
 */
namespace Dorrezo.Evlerio.Module.Appointment.Library
{
  public static class StaticStrings
  {
    /// <summary>
    /// Tool keys used by ControlManager.BuildUltraContextMenu both to register the ButtonTools and
    /// to add them to the popup menu.
    /// </summary>
    public static string ContextMenuAppointmentOpen = "open_appointment";
    public static string ContextMenuAppointmentDelete = "delete_appointment";
    public static string ContextMenuAppointmentCopy = "copy_appointment";
    public static string ContextMenuAppointmentPaste = "paste_appointment";
    public static string ContextMenuAppointmentDone = "done_appointment";
    public static string ContextMenuAppointmentPrintList = "printpatient_appointments";
    /// <summary>
    /// Key under which the popup menu tool must already exist in the toolbar manager before
    /// BuildUltraContextMenu casts and fills it.
    /// </summary>
    public static string ContextMenuToolKey = "popupContextMenu";
    public static string ContextMenuAppointmentToWR = "move_to_waitingroom";
    public static string ContextMenuAppointmentOpenPatient = "open_patient";
    public static string ContextMenuAppointmentSetCancelled = "set_cancelled";

    public static string ImageKeyNewAppointment = "new_appointment";
    public static string ImageKeyNewAppointmentPatient = "new_appointment_patient";
    public static string ImageKeyCancelledAppointment = "cancelled_appointment";
    public static string ImageKeyApprovedAppointment = "approved_appointment";
    public static string ImageKeyDoneAppointment = "done_appointment";
    public static string ImageKeySpecialAppointment = "special_appointment";

    /// <summary>
    /// Node keys for AppManagNavigationControl. SelectedNode returns them, and its setter looks
    /// nodes up by them, so each key must stay distinct.
    /// </summary>
    public static string ConfigNavigationControl_NodeKey_PracticeOHours = "PracticeOpeningHours";
    public static string ConfigNavigationControl_NodeKey_AppointmentTypes = "AppointmentTypes";
    public static string ConfigNavigationControl_NodeKey_SpecialAppointments = "SpecialAppointments";
    public static string ConfigNavigationControl_NodeKey_CalenderProperties = "CalenderProperties";
    public static string ConfigNavigationControl_NodeKey_AppointmentPrintList = "PrintList";

    public static string AppointmentViewIdentiefier = "AppointmentView";
    /// <summary>
    /// The value AppointmentManagementDocument returns as its DocumentId.
    /// </summary>
    public static string AppointmentManagementViewIdentiefier = "AppointmentManagementView";
  }
}
