using System;
using System.Collections.Generic;
using System.Linq;
using Dorrezo.Evlerio.Beo.Appointments;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Services.Legacy.Contract.Appointments;
using Dorrezo.Evlerio.Tests.Security;
using Xunit;

namespace Dorrezo.Evlerio.Tests.ServiceHost
{
    /// <summary>083's proxy against the host's AppointmentService (103 DataAccessAppointment) and MariaDB.</summary>
    public class AppointmentServiceTests : IClassFixture<HostFixture>
    {
        private readonly HostFixture _Host;
        private readonly long _CostCenter = -(500000000 + new Random().Next(1, 99999999));
        private readonly long _Room = -(500000000 + new Random().Next(1, 99999999));

        public AppointmentServiceTests(HostFixture host)
        {
            _Host = host;
            SecurityServiceTests.AddTestUser();
            AppRuntime.SetContextData(SecurityServiceTests.Login, "geheim", 0);
        }

        private AppointmentServiceProxy Proxy()
        {
            return _Host.Address(new AppointmentServiceProxy(), "AppointmentService");
        }

        private Appointment At(DateTime start, long type, long resource, RessourceTypeEnum kind)
        {
            return new Appointment { CostCenterId = _CostCenter, StartDate = start, EndDate = start.AddMinutes(15), Description = "Kontrolle", AppointmentsType = new AppointmentsType { AppointmentsTypeID = type }, Resources = new List<Ressource> { new Ressource(resource, kind) } };
        }

        [Fact]
        public void AppointmentsOfAWaitingRoomAreBookedMovedAndCountedPerTypeForAUser()
        {
            DateTime monday = DateTime.Today.AddDays(7 - (int)DateTime.Today.DayOfWeek + 1).AddHours(9);
            try
            {
                using (AppointmentServiceProxy proxy = Proxy())
                {
                    long checkup = proxy.CreateAppointmentType(new AppointmentsType { Name = "Vorsorge " + _Room, ShortName = "VS", TypeColorArgb = -16776961, Duration = 15 });
                    Assert.Contains(proxy.GetAppointmentsTypes(), t => t.AppointmentsTypeID == checkup && t.ShortName == "VS" && t.TypeColorArgb == -16776961 && t.Duration == 15);

                    long first = proxy.CreateAppointment_New(At(monday, checkup, _Room, RessourceTypeEnum.WaitingRoom));
                    Appointment second = At(monday.AddDays(1), checkup, _Room, RessourceTypeEnum.WaitingRoom);
                    second.AppointmentID = proxy.CreateAppointment_New(second);
                    Assert.Equal(new[] { first, second.AppointmentID }, proxy.GetAllAppointmentsByWaitingRoomID(_Room).Select(a => a.AppointmentID).ToArray());

                    // Moved to Wednesday and kept: the same appointment, found on that day only.
                    second.StartDate = monday.AddDays(2);
                    second.EndDate = second.StartDate.AddMinutes(30);
                    second.State = AppointmentStateEnum.Kept;
                    Assert.Equal(second.AppointmentID, proxy.CreateAppointment_New(second));
                    Appointment wednesday = proxy.GetAppointmentsByWaitingRoomIDInTimeFrame(_CostCenter, -1, monday.AddDays(2).Date, monday.AddDays(2).Date).Single();
                    Assert.Equal(new object[] { second.AppointmentID, AppointmentStateEnum.Kept, checkup, _Room }, new object[] { wednesday.AppointmentID, wednesday.State, wednesday.AppointmentsType.AppointmentsTypeID, wednesday.Resources[0].RessourceID });

                    // A user's appointments of the week and their number per type.
                    long user = _Room - 1;
                    proxy.CreateAppointment_New(At(monday.AddHours(1), checkup, user, RessourceTypeEnum.User));
                    proxy.CreateAppointment_New(At(monday.AddHours(2), checkup, user, RessourceTypeEnum.User));
                    AppointmentUserResult week = proxy.GetAllAppointmentsByUser(user, monday.Date, monday.Date.AddDays(7));
                    Assert.Equal(2, week.Appointments.Count);
                    Assert.Equal(new object[] { checkup, "VS", 2 }, new object[] { week.AppointmentUserSums.Single().Type.AppointmentsTypeID, week.AppointmentUserSums.Single().Type.ShortName, week.AppointmentUserSums.Single().Sum });

                    proxy.DeleteAppointment_New(first);
                    Assert.Equal(second.AppointmentID, proxy.GetAllAppointmentsByWaitingRoomID(_Room).Single().AppointmentID);
                    proxy.DeleteAppointmentType(checkup);
                    Assert.DoesNotContain(proxy.GetAppointmentsTypes() ?? new AppointmentsType[0], t => t.AppointmentsTypeID == checkup);
                }
            }
            finally
            {
                RoundRobinServiceTests.Run("DELETE FROM APP_Appointment WHERE CostCenterId = " + _CostCenter);
            }
        }

        [Fact]
        public void APatientsAppointmentCarriesThePatientsInsuranceCards()
        {
            string name = "Termin" + Guid.NewGuid().ToString("N").Substring(0, 8);
            RoundRobinServiceTests.Run("INSERT INTO Patient (PatientNumber, PatientGuid, OrganisationID, CostCenterId, Name, FirstName, BirthDate, Gender) VALUES (0, UUID(), 0, 0, '" + name + "', 'Hans', '03.04.1955', 1);"
                + "INSERT INTO KVK (PatientID, MembershipID) SELECT PatientID, 'A123456780' FROM Patient WHERE Name = '" + name + "' UNION ALL SELECT PatientID, 'B123456781' FROM Patient WHERE Name = '" + name + "'");
            try
            {
                long patient;
                using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
                using (Dorrezo.Common.Data.DBCommandWrapper select = context.GetSqlStringCommandWrapper("SELECT PatientID FROM Patient WHERE Name = '" + name + "'"))
                    patient = Convert.ToInt64(context.ExecuteScalar(select));
                using (AppointmentServiceProxy proxy = Proxy())
                {
                    Appointment booked = At(DateTime.Today.AddDays(1).AddHours(10), 0, _Room, RessourceTypeEnum.WaitingRoom);
                    booked.PatientID = patient;
                    proxy.CreateAppointment_New(booked);
                    Appointment read = proxy.GetAppointmentsByPatientID(patient).Single();
                    Assert.Equal(name, read.Patient.Name);
                    Assert.Equal(new[] { "A123456780", "B123456781" }, read.Patient.KVKs.Select(k => k.MembershipID).OrderBy(m => m).ToArray());
                }
            }
            finally
            {
                RoundRobinServiceTests.Run("DELETE FROM APP_Appointment WHERE CostCenterId = " + _CostCenter
                    + "; DELETE k FROM KVK k JOIN Patient p ON p.PatientID = k.PatientID WHERE p.Name = '" + name + "'; DELETE FROM Patient WHERE Name = '" + name + "'");
            }
        }

        [Fact]
        public void DaysWithoutConsultationAndAUsersConsultationHoursAreKept()
        {
            DateTime day = new DateTime(2030, 12, 24);
            try
            {
                using (AppointmentServiceProxy proxy = Proxy())
                {
                    long holiday = proxy.CreateSpecialAppointment_New(new SpecialAppointment { CostCenterId = _CostCenter, Description = "Heiligabend", StartDate = day, EndDate = day.AddDays(2).AddHours(23), Resources = { new Ressource(_Room, RessourceTypeEnum.WaitingRoom) } });
                    Assert.Equal(holiday, proxy.GetSpecialAppointmentsByTime(new AppointmentRequest { CostCenterId = _CostCenter, StartDate = day.AddDays(1), EndDate = day.AddDays(1) }).Single().AppointmentSpecialID);
                    Assert.Empty(proxy.GetSpecialAppointmentsByTime(new AppointmentRequest { CostCenterId = _CostCenter, StartDate = day.AddDays(3), EndDate = day.AddDays(9) }) ?? new SpecialAppointment[0]);
                    proxy.DeleteSpecialAppointment_New(holiday);

                    Schedule schedule = new Schedule { DayStartsAt = day.AddHours(7), DayEndsAt = day.AddHours(19), TimeSlice = 15, ColumnsPerDay = 2, SchedulingConflict = AppointmentErrorStateEnum.Warning, DefaultView = AppointmentViewEnum.Week, WriteProtocol = true };
                    schedule.ScheduleID = proxy.SaveScheduleProperties(schedule, _Room);
                    schedule.TimeSlice = 10;
                    Assert.Equal(schedule.ScheduleID, proxy.SaveScheduleProperties(schedule, _Room));
                    proxy.SaveScheduleWorkingHours(new[] { new WorkingHoursSegment { WeekDay = DayOfWeek.Monday, StartsAt = day.AddHours(8), EndsAt = day.AddHours(12) }, new WorkingHoursSegment { WeekDay = DayOfWeek.Tuesday, StartsAt = day.AddHours(14), EndsAt = day.AddHours(18) } }, schedule.ScheduleID);
                    // Saving the hours again replaces them.
                    proxy.SaveScheduleWorkingHours(new[] { new WorkingHoursSegment { WeekDay = DayOfWeek.Monday, StartsAt = day.AddHours(8), EndsAt = day.AddHours(13) }, new WorkingHoursSegment { WeekDay = DayOfWeek.Friday, StartsAt = day.AddHours(8), EndsAt = day.AddHours(11) } }, schedule.ScheduleID);

                    Schedule read = proxy.GetScheduleProperties(_Room);
                    Assert.Equal(new object[] { 10, 2, AppointmentErrorStateEnum.Warning, AppointmentViewEnum.Week, true }, new object[] { read.TimeSlice, read.ColumnsPerDay, read.SchedulingConflict, read.DefaultView, read.WriteProtocol });
                    Assert.Equal(new[] { DayOfWeek.Monday, DayOfWeek.Friday }, read.WorkingHours.Select(w => w.WeekDay).ToArray());
                    Assert.Equal(13, proxy.GetScheduleWorkingHours(schedule.ScheduleID)[0].EndsAt.Hour);

                    // The asynchronous form asks for the same party's schedule.
                    GetSchedulePropertiesCompletedEventArgs completed = null;
                    using (var done = new System.Threading.ManualResetEvent(false))
                    {
                        proxy.GetSchedulePropertiesCompleted += (sender, e) => { completed = e; done.Set(); };
                        proxy.GetSchedulePropertiesAsync(_Room);
                        Assert.True(done.WaitOne(60000));
                    }
                    Assert.Equal(10, completed.Result.TimeSlice);
                }
            }
            finally
            {
                RoundRobinServiceTests.Run("DELETE w FROM APP_ScheduleWorkingHour w JOIN APP_Schedule s ON s.ScheduleID = w.ScheduleID WHERE s.PartyId = " + _Room
                    + "; DELETE FROM APP_Schedule WHERE PartyId = " + _Room + "; DELETE FROM APP_SpecialAppointment WHERE CostCenterId = " + _CostCenter);
            }
        }
    }
}
