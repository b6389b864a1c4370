using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dorrezo.Evlerio.Beo.Appointments;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Module.Appointment;
using Dorrezo.Evlerio.Tests.Client;
using Dorrezo.Evlerio.Tests.Security;
using HostFixture = Dorrezo.Evlerio.Tests.ServiceHost.HostFixture;
using Xunit;
using IAppointmentService = Dorrezo.Evlerio.Client.Services.IAppointmentService;

namespace Dorrezo.Evlerio.Tests.Modules
{
    /// <summary>026's client appointment service, as its module registers it, against the host after the login.</summary>
    public class AppointmentModuleTests : IClassFixture<HostFixture>, IDisposable
    {
        private readonly PropertyFileSnapshot _Properties = new PropertyFileSnapshot();
        private readonly long _CostCenter = -(600000000 + new Random().Next(1, 99999999));

        public AppointmentModuleTests(HostFixture host)
        {
            LoginTests.ConnectClientToHost(host);
        }

        /// <summary>
        /// An appointment booked as the new-appointment dialog books it is read back for its day
        /// as the day and month views load theirs (the schedule's waiting rooms, the cost center),
        /// and the module's service tells its listeners of the change.
        /// </summary>
        [Fact]
        public void AnAppointmentIsSavedAndReadBackForItsDay()
        {
            using (var login = new Dorrezo.Evlerio.Module.General.LoginDialog(null))
                Assert.True(login.TryLogin(SecurityServiceTests.Login, "geheim"));
            AppRuntime.RegisterServiceProxies();
            new ModuleInitialization();
            IAppointmentService views = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IAppointmentService>();
            List<long> changed = new List<long>();
            views.AppointmentChanged += (sender, e) => changed.Add(e.PatientId);

            long room = _CostCenter - 1;
            DateTime start = DateTime.Today.AddDays(1).AddHours(10);
            Appointment booked = new Appointment { CostCenterId = _CostCenter, PatientID = -1, StartDate = start, EndDate = start.AddMinutes(20), Description = "Kontrolle", AppointmentsType = new AppointmentsType { AppointmentsTypeID = 0 }, Resources = new List<Ressource> { new Ressource(room, RessourceTypeEnum.WaitingRoom) } };
            try
            {
                long id = new AppointmentService().CreateAppointment(booked, false);
                Assert.True(id > 0);
                Assert.Equal(new long[] { -1 }, changed);

                Schedule schedule = new Schedule();
                schedule.CurrentResources.Add(new Ressource(room, RessourceTypeEnum.WaitingRoom));
                Appointment read = views.GetAppointmentsByScheduleInTimeFrame(_CostCenter, schedule, start.Date, start.Date.AddDays(1)).Single();
                Assert.Equal(new object[] { id, start, start.AddMinutes(20), "Kontrolle", room }, new object[] { read.AppointmentID, read.StartDate, read.EndDate, read.Description, read.Resources[0].RessourceID });
                Assert.Empty(views.GetAppointmentsByScheduleInTimeFrame(_CostCenter, schedule, start.Date.AddDays(1), start.Date.AddDays(2)));
            }
            finally
            {
                Dorrezo.Evlerio.Tests.ServiceHost.RoundRobinServiceTests.Run("DELETE FROM APP_Appointment WHERE CostCenterId = " + _CostCenter);
            }
        }

        /// <summary>
        /// 'Patient ins Wartezimmer' of an appointment enters the patient with the priority its
        /// dialog chose, through the waiting-room proxy 049's check-in calls.
        /// </summary>
        [Fact]
        public void APatientSentToTheWaitingRoomKeepsItsPriority()
        {
            using (var login = new Dorrezo.Evlerio.Module.General.LoginDialog(null))
                Assert.True(login.TryLogin(SecurityServiceTests.Login, "geheim"));
            AppRuntime.RegisterServiceProxies();
            long room = _CostCenter - 2, patient = _CostCenter - 3;
            try
            {
                using (var proxy = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IWaitingRoomService>())
                {
                    proxy.CreateWaitingRoomEntry(new[] { new Dorrezo.Evlerio.Beo.PatientManagement.WaitingRoomEntry { PatientID = patient, WaitingRoomID = room, Priority = Dorrezo.Evlerio.Beo.PatientManagement.WaitingPriority.Important, Note = "Termin: 10:00", Time = DateTime.Now, IsDate = true } });
                    Assert.Equal(Dorrezo.Evlerio.Beo.PatientManagement.WaitingPriority.Important, proxy.GetWaitingRoomEntry(patient, room).Priority);
                }
            }
            finally
            {
                Dorrezo.Evlerio.Tests.ServiceHost.RoundRobinServiceTests.Run("DELETE FROM PM_WaitingRoomEntry WHERE WaitingRoomID = " + room);
            }
        }

        /// <summary>
        /// The day view's print names each appointment's patient by its number and lists
        /// its phones (NamePatientNumber(true), PhonePrivate, PhoneMobile of the appointment's
        /// patient as the day view loads it); the number printed 0 and the phones stayed empty.
        /// </summary>
        [Fact]
        public void TheDayViewsAppointmentsCarryThePatientsNumberAndPhones()
        {
            using (var login = new Dorrezo.Evlerio.Module.General.LoginDialog(null))
                Assert.True(login.TryLogin(SecurityServiceTests.Login, "geheim"));
            AppRuntime.RegisterServiceProxies();
            new ModuleInitialization();
            long room = _CostCenter - 4, number = -_CostCenter, patient;
            DateTime start = DateTime.Today.AddDays(1).AddHours(10);
            Dorrezo.Evlerio.Tests.ServiceHost.RoundRobinServiceTests.Run("INSERT INTO Patient (PatientNumber, PatientGuid, OrganisationID, CostCenterId, Name, FirstName, BirthDate, Gender) VALUES (" + number + ", UUID(), 0, 0, 'Lindqvist', 'Ola', '03.04.1955', 1);"
                + "INSERT INTO ContactData (partyID, contactMechanismID, sequentialNumberForMultiple, contactMechanismGroupingID, value) SELECT PatientID, 8, 1, 20, '0451 123456' FROM Patient WHERE PatientNumber = " + number
                + " UNION ALL SELECT PatientID, 2, 1, 20, '0171 654321' FROM Patient WHERE PatientNumber = " + number);
            using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
            using (Dorrezo.Common.Data.DBCommandWrapper select = context.GetSqlStringCommandWrapper("SELECT PatientID FROM Patient WHERE PatientNumber = " + number))
                patient = Convert.ToInt64(context.ExecuteScalar(select));
            try
            {
                new AppointmentService().CreateAppointment(new Appointment { CostCenterId = _CostCenter, PatientID = patient, StartDate = start, EndDate = start.AddMinutes(20), AppointmentsType = new AppointmentsType { AppointmentsTypeID = 0 }, Resources = new List<Ressource> { new Ressource(room, RessourceTypeEnum.WaitingRoom) } }, false);
                Schedule schedule = new Schedule();
                schedule.CurrentResources.Add(new Ressource(room, RessourceTypeEnum.WaitingRoom));
                Appointment read = new AppointmentService().GetAppointmentsByScheduleInTimeFrame(_CostCenter, schedule, start.Date, start.Date.AddDays(1)).Single();
                Assert.Equal(new[] { number.ToString(), "0451 123456", "0171 654321" }, new[] { read.Patient.NamePatientNumber(true), read.Patient.PhonePrivate, read.Patient.PhoneMobile });
            }
            finally
            {
                Dorrezo.Evlerio.Tests.ServiceHost.RoundRobinServiceTests.Run("DELETE FROM APP_Appointment WHERE CostCenterId = " + _CostCenter
                    + "; DELETE FROM ContactData WHERE partyID = " + patient + "; DELETE FROM Patient WHERE PatientID = " + patient);
            }
        }

        /// <summary>
        /// The day view's 'Drucken' (026 PrintDayView over the day's data set, a table a
        /// waiting room) writes "Tagesansicht: date" and the day's appointments; it ended in a
        /// NullReferenceException, the list document having no page event handler.
        /// </summary>
        [Fact]
        public void TheDayViewPrintsItsDayWithItsAppointments()
        {
            DataTable room = new DataTable("Termine");
            foreach (string column in new[] { "Uhrzeit", "Patient", "Terminart", "Notiz", "Telephon" })
                room.Columns.Add(column);
            room.Rows.Add("10:00 - 10:20", "Lindqvist, Ola", "Kontrolle", "nüchtern", "0451 123456");
            DataSet day = new DataSet("Appointments");
            day.Tables.Add(room);
            DateTime date = new DateTime(2026, 12, 18);

            byte[] pdf = new PrintDayView(day, date).Print();

            string page = System.Text.Encoding.GetEncoding(1252).GetString(new iTextSharp.text.pdf.PdfReader(pdf).GetPageContent(1));
            Assert.Contains("(Tagesansicht: " + date.ToShortDateString() + ")", page);
            Assert.Contains("(Lindqvist, Ola)", page);
        }

        /// <summary>
        /// A day drag in the side calendar (026 CalenderNavigationControl, the selection manager
        /// its month view calls) from the 1st to the 20th selects the 1st to the 14th.
        /// </summary>
        [Fact]
        public void ADayDragInTheSideCalendarSelectsAtMostFourteenDays()
        {
            using (AppointmentNavigationControl panel = new AppointmentNavigationControl())
            {
                CalenderNavigationControl calendar = (CalenderNavigationControl)panel.Controls[0].Controls[0];
                Infragistics.Win.ISelectionManager selection = calendar;
                selection.SetPivotItem(calendar.CalendarInfo.GetDay(new DateTime(2026, 3, 1), true), false);
                selection.SelectRange(calendar.CalendarInfo.GetDay(new DateTime(2026, 3, 20), true), true);
                Assert.Equal(new DateTime(2026, 3, 14), panel.CalendarInfo.AlternateSelectedDateRanges.Days.Last());
                Assert.Equal(14, panel.CalendarInfo.AlternateSelectedDateRanges.SelectedDaysCount);
            }
        }

        /// <summary>
        /// Unselecting a range in the side calendar (a control-drag over selected days) takes the
        /// days from the pivot day to the day reached out of the selection.
        /// </summary>
        [Fact]
        public void UnselectingARangeInTheSideCalendarTakesItsDaysOut()
        {
            using (AppointmentNavigationControl panel = new AppointmentNavigationControl())
            {
                CalenderNavigationControl calendar = (CalenderNavigationControl)panel.Controls[0].Controls[0];
                Infragistics.Win.ISelectionManager selection = calendar;
                panel.CalendarInfo.AlternateSelectedDateRanges.Add(new DateTime(2026, 3, 2), new DateTime(2026, 3, 6));
                selection.SetPivotItem(calendar.CalendarInfo.GetDay(new DateTime(2026, 3, 4), true), false);
                selection.UnselectRange(calendar.CalendarInfo.GetDay(new DateTime(2026, 3, 6), true), false);
                Assert.Equal(new[] { new DateTime(2026, 3, 2), new DateTime(2026, 3, 3) }, panel.CalendarInfo.AlternateSelectedDateRanges.Days);
            }
        }

        public void Dispose()
        {
            _Properties.Dispose();
        }
    }
}
