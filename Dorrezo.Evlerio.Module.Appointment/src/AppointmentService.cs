using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SOLVORO.Evlerio.Services.Communication.Contract;
using Dorrezo.Evlerio.Beo.Appointments;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.Appointment.Library;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.Legacy.Contract.Appointments;
using Dorrezo.Common.Services;
using ClientServiceManager = Dorrezo.Evlerio.Client.Services.ServiceManager;
using ServiceManager = Dorrezo.Common.Services.ServiceManager;
using IAppointmentService = Dorrezo.Evlerio.Client.Services.IAppointmentService;
using ILegacyAppointmentService = Dorrezo.Evlerio.Services.Legacy.Contract.Appointments.IAppointmentService;

namespace Dorrezo.Evlerio.Module.Appointment
{
    using Appointment = Dorrezo.Evlerio.Beo.Appointments.Appointment;
    using SR = Dorrezo.Evlerio.Module.Appointment.Library.SR;

    /// <summary>
    /// AppointmentService comprises functions  to maintain the appointment data
    /// as well as the waiting-room data.
    /// </summary>
    public class AppointmentService : IAppointmentService
    {
        #region IService Members

        /// <summary>
        /// Gets the service ID.
        /// </summary>
        /// <value>
        /// The service ID.
        /// </value>
        public Guid ServiceID
        {
            // A fresh Guid is built on each read, but the literal is fixed, so every read yields
            // the same ID; changing it changes the key the service is known by.
            get { return new Guid("774D2234-D4DD-41b3-A908-4E25FE4095E1"); }
        }

        /// <summary>
        /// Gets the symbolic name of the service which can 
        /// e.g. be used as key by the service manager.
        /// </summary>
        public String Name
        {
            get { return ToString(); }
        }

        /// <summary>
        /// Gets a description for the service.
        /// </summary>
        public String Description
        {
            get { return "Provides access to appointment services."; }
        }

        #endregion

        public AppointmentService()
        {
        }

        #region IAppointmentService Members

        /// <summary>
        /// Loads all waiting rooms
        /// </summary>
        public WaitingRoom[] GetWaitingRooms()
        {
            IWaitingRoomService iservice = ClientServiceManager.GetService<IWaitingRoomService>();

            CostCenterBase currentCC = ClientServiceManager.GetService<IUserManagementService>().GetSelectedCostCenter();
            long orgId = ((Party) World.Instance.CurrentUser.Organisation).ID;
            WaitingRoom[] wrl = iservice.GetWaitingRooms(orgId, currentCC);
            List<WaitingRoom> waitingRooms = new List<WaitingRoom>();
            // With no selected cost center, or no rooms from the service, an empty array is
            // returned, never null, and no info room is created.
            if (wrl != null && currentCC != null)
            {
                bool exists = false;
                foreach (WaitingRoom room in wrl)
                {
                    if (room.Is_eTSWaitingRoom)
                    {
                        exists = true;
                        break;
                    }
                }
                if (!exists)
                {
                    // Only reached when the loaded list has no e-Terminservice room yet, so the
                    // info room is created at most once per load in which none exists; once it is
                    // stored it comes back in wrl and this branch is skipped.
                    WaitingRoom etsInfoWaitingRoom = CreateETSWaitingRoomIfApplicable(iservice, currentCC, orgId);
                    // The info room goes first, ahead of the stored rooms, so it heads the list on
                    // the load that creates it.
                    if (etsInfoWaitingRoom != null)
                        waitingRooms.Add(etsInfoWaitingRoom);
                }
                waitingRooms.AddRange(wrl);
            }
            return waitingRooms.ToArray();
        }


        /// <summary>
        /// Überprüft, ob eine verbundene Praxis KV-Account-Daten hat - in diesem Fall wird zur Wartezimmer-Liste ein
        /// fest-kodiertes, reines Info-Wartezimmer hinzugefügt. Mitarbeiter, die dieses Kostenträger laden, müssen dann angezeigt
        /// bekommen, ob eine verbundene Praxis die e-Terminservice-Termine angelegt hat, bzw. sie können sich über den Verlauf für einen
        /// Patienten informieren, ob es einen e-Terminservice-Termin gibt, in dem Falle kann der Mitarbeiter in dieses Infowartezimmer
        /// wechseln, um die dort geplanten e-Terminservice-Termine für die Verbundene Praxis einsehen kann.
        /// </summary>
        private WaitingRoom CreateETSWaitingRoomIfApplicable(IWaitingRoomService iservice, CostCenterBase currentCC, long organisationId)
        {
            // Collects the IDs of the care providers linked to the selected cost center; only KV
            // accounts of these providers count.
            List<long> CCCPIds = new List<long>();
            foreach (CareProvider careProvider in currentCC.CareProviders)
                CCCPIds.Add(careProvider.ID);
            IKVConnectManagementService service = ServiceManager.GetService<IKVConnectManagementService>();
            // Without the KV connect service, or with no account rows, no info room is created and
            // null is returned.
            if(service != null)
            {
                bool createIWR = false;
                List<KVConnectAccountInfo> infos = service.GetAccountInfosFromDB();
                if (infos != null && infos.Count > 0)
                {
                    int infoCount = 0;
                    foreach (KVConnectAccountInfo info in infos)
                    {
                        // An account counts only if it belongs to a linked care provider and has
                        // been activated; one such account is enough.
                        if (CCCPIds.Contains(info.CareProviderId) && info.AccountWasActivated)
                            infoCount++;
                    }
                    createIWR = infoCount > 0;
                }
                if (createIWR)
                {
                    WaitingRoom etsInfoWaitingRoom = new WaitingRoom();
                    // The info room is read-only, so it is never cleared after a call or at day's
                    // end.
                    etsInfoWaitingRoom.ClearAfterCall = false;
                    etsInfoWaitingRoom.ClearEveryDay = false;
                    etsInfoWaitingRoom.CostCenterId = currentCC.ID;
                    // An annex cost center also records its annex ID, so the room is tied to the
                    // annex and not only to the parent cost center.
                    if (currentCC is CostCenterAnnex)
                        etsInfoWaitingRoom.CostCenterAnnexId = ((CostCenterAnnex)currentCC).AnnexID;
                    etsInfoWaitingRoom.Description = "e-Terminservice (nur lesbar)";
                    etsInfoWaitingRoom.IsActive = true;
                    etsInfoWaitingRoom.IsSchedule = true;
                    etsInfoWaitingRoom.Is_eTSWaitingRoom = true;
                    // A top-level room: it has no parent waiting room.
                    etsInfoWaitingRoom.ParentWaitingRoomID = WaitingRoom.NODATA_LONG;
                    etsInfoWaitingRoom.PartyID = organisationId;
                    etsInfoWaitingRoom.WaitingRoomName = "e-Terminservice (nur lesbar)";
                    // The room is stored on the server and the stored instance is returned, which
                    // is what lets later loads find it through Is_eTSWaitingRoom.
                    return iservice.CreateWaitingRoom(etsInfoWaitingRoom);
                }
                else return null;
            }
            else return null;
        }

        /// <summary>
        /// Gets all appointmentTypes.
        /// </summary>
        public AppointmentsType[] GetAppointmentTypes()
        {
            using (ILegacyAppointmentService service = ServiceManager.GetService<ILegacyAppointmentService>())
            {
                return service.GetAppointmentsTypes();
            }
        }

        /// <summary>
        /// Gets an appointmentType by its ID.
        /// </summary>
        public AppointmentsType GetAppTypeByID(long typeID, AppointmentsType[] appList)
        {
            foreach (AppointmentsType type in appList)
            {
                if (type.AppointmentsTypeID == typeID)
                {
                    return type;
                }
            }

            // An unknown ID yields an empty AppointmentsType, never null, so callers cannot tell
            // "not found" by a null check.
            return new AppointmentsType();
        }

        /// <summary>
        /// Occurs when an appointment has been changed.
        /// </summary>
        public event EventHandler<AppointmentChangedArgs> AppointmentChanged;

        /// <summary>
        /// Creates an appointment and writes a protocol-entry if the flag is set.
        /// </summary>
        public long CreateAppointment(Appointment appointment, bool writeProtocol)
        {
            using (ILegacyAppointmentService service = ServiceManager.GetService<ILegacyAppointmentService>())
            {
                // The appointment is stored before the protocol entry is written; the entry reads
                // the appointment's state and times.
                long toReturn = service.CreateAppointment_New(appointment);
                if (writeProtocol)
                {
                    // The result of the protocol write is ignored; with no patient (PatientID of
                    // zero or less) no entry is written.
                    CreatePHREntryFromAppointment(appointment);
                }

                // Notifiy Appointment Info UserControl that the current displayed appointment may have changed
                ClientServiceManager.GetService<IAppointmentService>().ThrowAppointmentChangedEvent(appointment.PatientID);

                return toReturn;
            }
        }

        /// <summary>
        /// Writes a protocol-entry about the given appointment.
        /// </summary>
        private Boolean CreatePHREntryFromAppointment(Appointment appt)
        {
            bool test = false;
            // Only appointments with a patient get a record entry; otherwise false is returned and
            // nothing is saved.
            if (appt.PatientID > 0)
            {
                IPatientRecordService phrService = ClientServiceManager.GetService<IPatientRecordService>();
                if (phrService != null)
                {
                    SimpleTextEntryDetail text = new SimpleTextEntryDetail();
                    text.SystemEntryType = SystemEntryType.AppointmentEntry;
                    // Example: a visit from 14.03.2024 09:00 to 09:30 gives "Termin: 14.03.2024
                    // 09:00 - 09:30"; the end shows only the time, so a visit running past
                    // midnight shows no end date.
                    text.Text = "Termin: " + appt.StartDate.ToString("dd.MM.yyyy HH:mm") + " - " + appt.EndDate.ToString("HH:mm");
                    if (appt.HasWaitingRoom)
                    {
                        // Reloads all waiting rooms only to look up the name of the first one;
                        // this may also create the e-Terminservice info room as a side effect.
                        List<WaitingRoom> waitingRooms = new List<WaitingRoom>(this.GetWaitingRooms());
                        WaitingRoom room = null;
                        if (waitingRooms.Exists(delegate(WaitingRoom p)
                        {
                            return p.WaitingRoomID.Equals(appt.GetFirstWaitingRoom().RessourceID);
                        })) {
                            room = waitingRooms.Find(delegate(WaitingRoom p)
                            {
                                return p.WaitingRoomID.Equals(appt.GetFirstWaitingRoom().RessourceID);
                            });
                        }

                        if (room != null)
                        {
                            text.Text += ", " + room.WaitingRoomName;
                        }
                    }
                    //custom part of phr description since SimpleTextEntryDetail doenst support enums
                    text.Text += ", ";
                    switch (appt.State)
                    {
                        case AppointmentStateEnum.Cancelled:
                            text.Text += "(abgesagt)";
                            break;
                        case AppointmentStateEnum.Done:
                            text.Text += "(erledigt)";
                            break;
                        case AppointmentStateEnum.Kept:
                            text.Text += "(Wartezimmer)";
                            break;
                        case AppointmentStateEnum.New:
                            // A requested appointment with an ID already exists, so it is marked
                            // as changed; a new one gets no state text and the entry ends with ",
                            // ".
                            if (appt.AppointmentID > 0)
                                text.Text += "(geändert)";
                            break;
                        case AppointmentStateEnum.Deleted:
                            text.Text += "(gelöscht)";
                            break;
                    }

                    EntryType entryType = phrService.GetEntryTypeBySystemEntryType(SystemEntryType.AppointmentEntry, AppRuntime.MainWindow);
                    PatientRecordEntry entry = new PatientRecordEntry(
                        appt.PatientID,
                        entryType,
                        text,
                        DateTime.Now,
                        DateTime.Now,
                        World.Instance.CurrentUser.ID,
                        PatientRecordEntry.ColorMarkerDefault,
                        String.Empty,
                        false,
                        PrgExportStatus.NotExported,
                        appt.CostCenterId,
                        -1,
                        AccountingMode.All);

                    // SaveEntry returns the IDs of the saved entries; the first belongs to this
                    // single entry.
                    entry.IdEntry = phrService.SaveEntry(entry, AppRuntime.MainWindow)[0];
                    test = true;
                }
            }

            return test;
        }

        /// <summary>
        /// Creates a special appointment.
        /// </summary>
        public long CreateSpecialAppointment(SpecialAppointment appointment)
        {
            using (ILegacyAppointmentService service = ServiceManager.GetService<ILegacyAppointmentService>())
            {
                return service.CreateSpecialAppointment_New(appointment);
            }
        }

        /// <summary>
        /// Notifies event handlers that an appointment has been changed.
        /// </summary>
        /// <param name="patientId">The id of the patient that has been changed or -1 if unknown</param>
        public void ThrowAppointmentChangedEvent(long patientId)
        {
            // Raised with -1 when the patient is unknown, per the parameter contract.
            if (AppointmentChanged != null)
                AppointmentChanged(this, new AppointmentChangedArgs(patientId));
        }

        /// <summary>
        /// Asks the user to confirm an appointment deletion. If confirmed, the appointment is deleted.
        /// </summary>
        public Boolean AskAndDeleteAppointment(Appointment appointment, Boolean writeProtocol)
        {
            // No is the default button, so pressing Enter does not delete.
            if (MessageDialog.YesNo(
                AppRuntime.MainWindow.ActiveMdiChild,
                SR.Question_DeleteAppointment,
                MessageBoxDefaultButton.Button2) == DialogResult.Yes) {
                    using (ILegacyAppointmentService service = ServiceManager.GetService<ILegacyAppointmentService>()) {
                        // The state is set to Deleted before the protocol entry is written, so the
                        // entry reads "(gelöscht)"; swapping the two steps would log the old
                        // state.
                        appointment.State = AppointmentStateEnum.Deleted;
                        if (writeProtocol) {
                            CreatePHREntryFromAppointment(appointment);
                        }

                        service.DeleteAppointment_New(appointment.AppointmentID);        
                    }

                // Notifiy Appointment Info UserControl that the current displayed appointment may have changed
                ClientServiceManager.GetService<IAppointmentService>().ThrowAppointmentChangedEvent(appointment.PatientID);

                return true;
            } else {                
                return false;
            }
        }

        /// <summary>
        /// Deletes an appointment without asking for confirmation.
        /// </summary>
        public void DeleteAppointment(Appointment appointment, Boolean writeProtocol)
        {
            using (ILegacyAppointmentService service = ServiceManager.GetService<ILegacyAppointmentService>())
            {
                // As in AskAndDeleteAppointment, the state must be Deleted before the entry is
                // written.
                appointment.State = AppointmentStateEnum.Deleted;
                if (writeProtocol)
                {
                    CreatePHREntryFromAppointment(appointment);
                }
                service.DeleteAppointment_New(appointment.AppointmentID);
            }

            // Notifiy Appointment Info UserControl that the current displayed appointment may have changed
            ClientServiceManager.GetService<IAppointmentService>().ThrowAppointmentChangedEvent(appointment.PatientID);

        }

        /// <summary>
        /// Deletes a special appointment.
        /// </summary>
        public void DeleteSpecialAppointment(SpecialAppointment specialAppointment)
        {
            using (ILegacyAppointmentService service = ServiceManager.GetService<ILegacyAppointmentService>())
            {
                service.DeleteSpecialAppointment_New(specialAppointment.AppointmentSpecialID);
            }
        }

        /// <summary>
        /// Gets all appointments in the given schedule.
        /// </summary>
        public Appointment[] GetAppointmentsBySchedule(Schedule schedule)
        {
            // Returns null, not an empty array, when the schedule has no resources.
            Appointment[] list = null;
            int listcount = 0;
            foreach (Ressource res in schedule.CurrentResources)
            {
                using (ILegacyAppointmentService service = ServiceManager.GetService<ILegacyAppointmentService>())
                {
                    Appointment[] zwischenlist = service.GetAllAppointmentsByWaitingRoomID(res.RessourceID);
                    // The array grows by each room's result, so the rooms' appointments are
                    // concatenated in resource order; e.g. 3 then 2 appointments give a length of
                    // 5 with the second room's at index 3 and 4.
                    Array.Resize(ref list, listcount + zwischenlist.Length);
                    zwischenlist.CopyTo(list, listcount);
                    listcount += zwischenlist.Length;
                }

            }
            return list;
        }

        /// <summary>
        /// Gets the appointments defined in the critereon containing the partyId
        /// </summary>
        public AppointmentUserResult GetAppointmentsByPartyId(long partyId, DateTime from, DateTime until)
        {
            AppointmentUserResult appoints = null;
            using (ILegacyAppointmentService service = ServiceManager.GetService<ILegacyAppointmentService>())
            {
                appoints = service.GetAllAppointmentsByUser(partyId, from, until);
            }
            return appoints;
        }

        /// <summary>
        /// Ermittelt, ob für die übergebene Wartezimmer-ID überhaupt Termine definiert sind, um bei
        /// großen Datenbanken nicht bei jedem Laden alle Termine laden zu müssen.
        /// </summary>
        public Boolean CheckHasWaitingRoomAppointments(Int64 wrID)
        {
            using (ILegacyAppointmentService service = ServiceManager.GetService<ILegacyAppointmentService>())
            {
                // Loads all appointments of the room just to test for any.
                Appointment[] appointments = service.GetAllAppointmentsByWaitingRoomID(wrID);
                if (appointments == null || appointments.Length == 0)
                    return false;
                return true;
            }
        }

        /// <summary>
        /// Gets all appointments in the given schedule.
        /// </summary>
        public Appointment[] GetAppointmentsByScheduleInTimeFrame(long costCenterId, Schedule schedule, DateTime start, DateTime end)
        {
            Appointment[] appointments = null;
            // With no resources in the schedule, appointments are fetched with the NODATA_LONG
            // room ID instead of per room.
            if (schedule.CurrentResources.Count > 0)
            {
                int listcount = 0;
                foreach (Ressource res in schedule.CurrentResources)
                {
                    using (ILegacyAppointmentService service = ServiceManager.GetService<ILegacyAppointmentService>())
                    {
                        Appointment[] zwischenlist = service.GetAppointmentsByWaitingRoomIDInTimeFrame(costCenterId, res.RessourceID, start, end);
                        Array.Resize(ref appointments, listcount + zwischenlist.Length);
                        zwischenlist.CopyTo(appointments, listcount);
                        listcount += zwischenlist.Length;
                    }

                }
            }
            else
            {
                using (ILegacyAppointmentService service = ServiceManager.GetService<ILegacyAppointmentService>())
                {
                    appointments = service.GetAppointmentsByWaitingRoomIDInTimeFrame(costCenterId, WaitingRoom.NODATA_LONG, start, end);
                }
            }

            return appointments;
        }


        /// <summary>
        /// Gets all special appointments in a specific time.
        /// </summary>
        public SpecialAppointment[] GetSpecialAppointmentsByTime(AppointmentRequest appRequest)
        {
            using (ILegacyAppointmentService service = ServiceManager.GetService<ILegacyAppointmentService>())
            {
                return service.GetSpecialAppointmentsByTime(appRequest);
            }

        }

        /// <summary>
        /// Gets Appointments for a specific waitingroom in time frame
        /// </summary>
        public Appointment[] GetAppointmentsWRIDInTimeFrame(long costCenterId, long wrID, DateTime start, DateTime end)
        {
            using (ILegacyAppointmentService service = ServiceManager.GetService<ILegacyAppointmentService>())
            {
                return service.GetAppointmentsByWaitingRoomIDInTimeFrame(costCenterId, wrID, start, end);
            }
        }

        /// <summary>
        /// Gets appointments for a specific patient.
        /// </summary>
        public Appointment[] GetAppointmentsByPatientID(long patientID)
        {
            using (ILegacyAppointmentService service = ServiceManager.GetService<ILegacyAppointmentService>())
            {
                return service.GetAppointmentsByPatientID(patientID);
            }
        }

        /// <summary>
        /// Searches the given WaitingRoom in a list of waitingrooms.
        /// </summary>
        public WaitingRoom FindWaitingRoomInList(long waitingRoomID, WaitingRoom[] waitingRooms)
        {
            foreach (WaitingRoom waitingRoom in waitingRooms)
            {
                if (waitingRoom.WaitingRoomID == waitingRoomID)
                {
                    return waitingRoom;
                }
            }

            return null;
        }

        /// <summary>
        /// Saves a Schedule.
        /// </summary>
        public long SaveScheduleProperties(Schedule schedule, long partyId)
        {
            using (ILegacyAppointmentService service = ServiceManager.GetService<ILegacyAppointmentService>())
            {
                return service.SaveScheduleProperties(schedule, partyId);
            }
        }

        /// <summary>
        /// Gets the schedule of a given CostCenter.
        /// </summary>
        public Schedule GetScheduleProperties(long partyId)
        {
            using (ILegacyAppointmentService service = ServiceManager.GetService<ILegacyAppointmentService>())
            {
                return service.GetScheduleProperties(partyId);
            }
        }

        /// <summary>
        /// Saves the workinghours part of the schedule.
        /// </summary>
        public void SaveScheduleWorkingHours(Schedule schedule)
        {
            using (ILegacyAppointmentService service = ServiceManager.GetService<ILegacyAppointmentService>())
            {
                service.SaveScheduleWorkingHours(schedule.WorkingHours.ToArray(), schedule.ScheduleID);
            }
        }

        /// <summary>
        /// Saves an appointmentType.
        /// </summary>
        public long SaveAppointmentType(AppointmentsType appType)
        {
            using (ILegacyAppointmentService service = ServiceManager.GetService<ILegacyAppointmentService>())
            {
                return service.CreateAppointmentType(appType);
            }
        }

        /// <summary>
        /// Checks whether a day is defined as an opening day in the schedule.
        /// </summary>
        public Boolean CheckIsWorkingDay(Schedule schedule, DayOfWeek dayOW)
        {
            foreach (WorkingHoursSegment segment in schedule.WorkingHours)
            {
                if (segment.WeekDay == dayOW)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Gets a List of all opening days.
        /// </summary>
        public List<DayOfWeek> GetWorkingDays(Schedule schedule)
        {
            List<DayOfWeek> days = new List<DayOfWeek>();
            foreach (WorkingHoursSegment segment in schedule.WorkingHours)
            {
                if (!days.Contains(segment.WeekDay))
                    days.Add(segment.WeekDay);
            }
            return days;
        }

        /// <summary>
        /// Gets the opening hour of the given day.
        /// </summary>
        public DateTime GetOpeningHourOfDay(DayOfWeek day, Schedule schedule)
        {
            // A day without segments yields DateTime.MinValue.
            DateTime time = new DateTime();

            foreach (WorkingHoursSegment tdo in schedule.WorkingHours)
            {
                if (tdo.WeekDay == day)
                {
                    // Returns the start of the first matching segment in list order, which is the
                    // earliest opening only if the segments are stored in time order.
                    time = tdo.StartsAt;
                    return time;
                }
            }
            return time;
        }

        /// <summary>
        /// Gets the working-hours of the given day.
        /// </summary>
        public WorkingHoursSegment[] GetWorkingHoursOfDay(DayOfWeek day, Schedule schedule)
        {
            int count = 0;
            // Sized for the worst case that every segment falls on this day, then copied into an
            // array of the exact count.
            WorkingHoursSegment[] whs = new WorkingHoursSegment[schedule.WorkingHours.Count];
            for (int i = 0; i < schedule.WorkingHours.Count; i++)
            {
                WorkingHoursSegment tdo = schedule.WorkingHours[i];
                if (tdo.WeekDay == day)
                {
                    whs[count] = tdo;
                    count++;
                }
            }
            WorkingHoursSegment[] toReturn = new WorkingHoursSegment[count];
            for (int i = 0; i < toReturn.Length; i++)
            {
                toReturn[i] = whs[i];
            }
            return toReturn;
        }

        /// <summary>
        /// Gets the latest closing hour of the given day.
        /// </summary>
        public DateTime GetClosingHourOfDay(DayOfWeek day, Schedule schedule)
        {
            // For a day without segments the result is DateTime.MinValue plus 15 minutes.
            DateTime time = new DateTime();

            foreach (WorkingHoursSegment tdo in schedule.WorkingHours)
            {
                if (tdo.WeekDay == day)
                {
                    if (time < tdo.EndsAt)
                        time = tdo.EndsAt;
                }
            }
            // Adds 15 minutes past the latest end; e.g. a last segment ending at 18:00 gives
            // 18:15.
            return time.AddMinutes(15);
        }

        /// <summary>
        /// Saves a waitingRoomEntry.
        /// </summary>
        public void SaveWaitingRoomEntry(WaitingRoomEntry wre)
        {
            ClientServiceManager.GetService<IWaitingRoomService>().SaveWaitingRoomEntry(wre);
        }

        /// <summary>
        /// Saves the sorting of the waitingRoom.
        /// </summary>
        public void SaveWaitingRoomSorting(long wrID, int sorting)
        {
            ClientServiceManager.GetService<IWaitingRoomService>().UpdateWaitingRoomSorting(wrID, sorting);
        }

        /// <summary>
        /// Saves the entry with a checkup.
        /// </summary>
        public bool SaveWaitingRoomEntryWithCheckUp(WaitingRoomEntry wre)
        {
            return ClientServiceManager.GetService<IWaitingRoomService>().SaveWaitingRoomEntryAfterCheckUp(wre);
        }

        /// <summary>
        /// Deletes an AppointmentType.
        /// </summary>
        public void DeleteAppointmentType(long appType)
        {
            using (ILegacyAppointmentService service = ServiceManager.GetService<ILegacyAppointmentService>())
            {
                service.DeleteAppointmentType(appType);
            }
        }

        /// <summary>
        /// Indicates that some schedule properties have changed.
        /// </summary>
        public void SchedulePropertiesHasChanged()
        {
            // Closes every open appointment view so that it is reopened with the changed schedule
            // properties.
            foreach (IChildWindow activeChildWindow in AppRuntime.LayoutManager.ChildWindows)
            {
                if (activeChildWindow.Document.DocumentId == StaticStrings.AppointmentViewIdentiefier)
                {
                    activeChildWindow.Close();
                }
            }

            ClientServiceManager.GetService<IWaitingRoomService>().CloseCommonSearchView();
        }

        #endregion

        #region IService Members

        public void Initialize()
        {
        }

        public void Shutdown()
        {
        }

        #endregion
    }
}
