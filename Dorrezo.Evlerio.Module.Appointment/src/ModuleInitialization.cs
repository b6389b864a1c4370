/*
 * Registers an appointment service and wires the appointment ribbon commands and buttons into the
 * client UI when the module is loaded. The constructor adds the service and fetches the UI
 * service, which InitializeModule then uses to look up commands, buttons and groups by string key.
 * Whether the appointment commands are enabled is decided by IsAppModuleEnabled, once during
 * initialization and again whenever the current user changes. Each command handler opens its
 * document as a single instance, reusing an open window when one is found.
 */
using System;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.Appointment.AppointmentManagement;
using Dorrezo.Evlerio.Module.Appointment.Library;
using Dorrezo.Evlerio.Security;
using Dorrezo.Common;
using SR = Dorrezo.Evlerio.Module.Appointment.Library.SR;

namespace Dorrezo.Evlerio.Module.Appointment
{
    public class ModuleInitialization : IModule
    {
        private IUIService _UIService;
        /// <summary>
        /// Created on first use inside IsAppModuleEnabled; it is a separate instance from the
        /// service registered in the constructor.
        /// </summary>
        private AppointmentService _AppService;

        public ModuleInitialization()
        {
            // Registration happens before InitializeModule runs, so other code resolving
            // IAppointmentService through ServiceManager gets this instance.
            IAppointmentService i_AppointmentService = new AppointmentService();
            ServiceManager.AddService<IAppointmentService>(i_AppointmentService);

            _UIService = ServiceManager.GetService<IUIService>();
        }

        #region IModule
        public void InitializeModule()
        {
            var _enable_app_module = this.IsAppModuleEnabled();

            _UIService["Appointment.ShowDocument"].Enabled  = _enable_app_module;
            _UIService["WaitingRoom.Search.Button"].Enabled = _enable_app_module;
            _UIService["Appointment.Management.ShowDocument"].Enabled = _enable_app_module;

            // The enabled state depends on the current user's type and on the waiting rooms, so
            // the three commands are recomputed on each user change rather than keeping the value
            // computed at startup.
            AppRuntime.UserChanging += (e, f) =>
                {
                    var m_enable_app_module = this.IsAppModuleEnabled();
                    _UIService["Appointment.ShowDocument"].Enabled = m_enable_app_module;
                    _UIService["WaitingRoom.Search.Button"].Enabled = m_enable_app_module;
                    _UIService["Appointment.Management.ShowDocument"].Enabled = m_enable_app_module;
                };

            ApplicationCommand cmdAppointment = _UIService["Appointment.ShowDocument"];
            cmdAppointment.CommandHandler = OnAppointmentViewOpen;
            cmdAppointment.Enabled = _enable_app_module;

            UIButton btnAppointment = _UIService.GetButton("ribbon.patient.schedule",
                "ribbon.patientlists", true);
            btnAppointment.Text = SR.Ribbon_AppointmentText;
            // The F3 text is only added to the tooltip here; nothing in this method binds the key.
            btnAppointment.DefaultTooltip = SR.Ribbon_AppointmentTooltip + " (F3)";
            btnAppointment.SmallImage = IR.pic_terminverwaltung_16x16;
            btnAppointment.LargeImage = IR.pic_terminverwaltung_32x32;
            btnAppointment.LinkedCommand = cmdAppointment;


            // Appointment Management
            ApplicationCommand cmdAppointmentManagement = _UIService["Appointment.Management.ShowDocument"];
            cmdAppointmentManagement.CommandHandler = OnAppointmentManagementViewOpen;
            cmdAppointmentManagement.Enabled = _enable_app_module;

            UIButton btnAppointmentManagement = _UIService.GetButton("ribbon.administration.AppointmentManagement",
                "ribbon.administration.options", true);
            btnAppointmentManagement.Text = SR.Ribbon_AppointmentManagementText;
            btnAppointmentManagement.DefaultTooltip = SR.Ribbon_AppointmentManagementTooltip;
            btnAppointmentManagement.SmallImage = IR.pic_terminverwaltung_16x16;
            btnAppointmentManagement.LargeImage = IR.pic_terminverwaltung_32x32;
            btnAppointmentManagement.LinkedCommand = cmdAppointmentManagement;


            // Appointments-Group
            UIGroup grpTaskHelperHtml5Button = _UIService.GetGroup("ribbon.appointments", "ribbon.main");
            grpTaskHelperHtml5Button.Text = SR.Ribbon_Group_Appointments;
            // The group and its print button are registered but hidden, and the print command
            // below is disabled.
            grpTaskHelperHtml5Button.Visible = false;
            
            UIButton btnAppointmentPrint = _UIService.GetButton("ribbon.button.printappointment", "ribbon.appointments", true);
            btnAppointmentPrint.Text = SR.RibbonAppointmentsPrintApp;
            btnAppointmentPrint.DefaultTooltip = SR.RibbonAppointmentsPrintApp;
            // The local variable is reused for the print command; the appointment button keeps its
            // link to the command assigned earlier, so only the print command is disabled.
            cmdAppointment = _UIService.BindCommand("ribbon.button.printappointment", "cmd.appointments.printappointment");
            cmdAppointment.Enabled = false;
        }
        #endregion
        /// <summary>
        /// Returns true only when the current user is not a web service user and at least one
        /// waiting room is not a category, is active and is a schedule. An empty array gives false.
        /// Waiting rooms are fetched before the user check, so a web service user still causes that
        /// call.
        /// </summary>
        private bool IsAppModuleEnabled()
        {
            if (_AppService == null)
            {
                _AppService = new AppointmentService();
            }

            WaitingRoom[] m_waiting_rooms = this._AppService.GetWaitingRooms();

            bool _enabled = false;

            if (World.Instance.CurrentUser.Type == UserTypes.WebService)
            {
                return false;
            }

            foreach (WaitingRoom waiting_room in m_waiting_rooms)
            {
                // The loop stops at the first matching room; for example, with one inactive
                // schedule room and one active schedule room, the second one sets the result to
                // true.
                if ((waiting_room.IsCategory == false) && (waiting_room.IsActive == true) && (waiting_room.IsSchedule == true))
                {
                    _enabled = true;
                    break;
                }
            }

            return _enabled;
        }
        #region Button Callback
        /// <summary>
        /// Finds an open appointment document by its identifier and brings its window to the front.
        /// Otherwise it creates a new document in a child window, so repeated clicks keep a single
        /// view.
        /// </summary>
        private static void OnAppointmentViewOpen(object sender, CommandEventArgs e)
        {
            AppointmentDocument _doc; //  open 1 AppointmentDocument at a time

            if ((_doc = AppRuntime.LayoutManager.FindDocument(StaticStrings.AppointmentViewIdentiefier) as AppointmentDocument) != null)
            {
                _doc.ChildWindow.BringToFront();
                return;
            }
            _doc = new AppointmentDocument();
            AppRuntime.LayoutManager.CreateChildWindow(_doc);
        }

        /// <summary>
        /// Follows the same single-instance pattern for the appointment management document, looked
        /// up by its own identifier.
        /// </summary>
        private static void OnAppointmentManagementViewOpen(object sender, CommandEventArgs e)
        {
            AppointmentManagementDocument _doc; //  open 1 AppointmentManagementDocument at a time

            if ((_doc = AppRuntime.LayoutManager.FindDocument(StaticStrings.AppointmentManagementViewIdentiefier) as AppointmentManagementDocument) != null)
            {
                _doc.ChildWindow.BringToFront();
                return;
            }
            _doc = new AppointmentManagementDocument();
            AppRuntime.LayoutManager.CreateChildWindow(_doc);
        }
        #endregion
    }
}
