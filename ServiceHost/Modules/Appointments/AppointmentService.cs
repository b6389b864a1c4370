using System;
using System.Web.Services;
using Microsoft.Web.Services3;

using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Beo.Appointments;
using Dorrezo.Evlerio.Dal.Appointments;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.Legacy.Contract.Appointments;

namespace Dorrezo.Evlerio.ServerModule.Appointments
{
    /// <summary>
    /// The appointment calendar (026's client service through 083's proxy): appointments of
    /// waiting rooms, users and patients, days without consultation, appointment types and each
    /// user's calendar settings with the consultation hours, over 103's DataAccessAppointment.
    /// Types, special appointments, appointments and settings belong to the calling user's
    /// organisation.
    /// </summary>
    [WebService(Name = "AppointmentService", Namespace = "http://dorrezo.de/p4m")]
    [Policy("ServerPolicy")]
    public class AppointmentService : IAppointmentService
    {
        private static long OrganisationID
        {
            get { return World.Instance.CurrentUser.Organisation.ID; }
        }

        public AppointmentUserResult GetAllAppointmentsByUser(long partyId, DateTime from, DateTime until)
        {
            return Call(da => da.GetAllAppointmentsByUser(partyId, from, until));
        }

        public Appointment[] GetAllAppointmentsByWaitingRoomID(long waitingRoomID)
        {
            return Call(da => da.GetAllAppointmentsByWaitingRoomID(waitingRoomID).ToArray());
        }

        public Appointment[] GetAppointmentsByWaitingRoomIDInTimeFrame(long costCenterId, long waitingRoomID, DateTime startDate, DateTime endDate)
        {
            return Call(da => da.GetAppointmentsByWaitingRoomIDInTimeFrame(costCenterId, waitingRoomID, startDate, endDate).ToArray());
        }

        public SpecialAppointment[] GetSpecialAppointmentsByTime(AppointmentRequest appRequest)
        {
            return Call(da => da.GetSpecialAppointmentsByTime(appRequest).ToArray());
        }

        public Appointment[] GetAppointmentsByPatientID(long patientID)
        {
            return Call(da => da.GetAppointmentsByPatientID(patientID).ToArray());
        }

        public void DeleteAppointment(long appointmentID)
        {
            Call(da => da.DeleteAppointment(appointmentID));
        }

        public void DeleteAppointment_New(long appointmentID)
        {
            Call(da => da.DeleteAppointment_New(appointmentID));
        }

        public void DeleteSpecialAppointment_New(long appointmentID)
        {
            Call(da => da.DeleteSpecialAppointment_New(appointmentID));
        }

        public void DeleteAppointmentType(long appointmentTypeID)
        {
            Call(da => da.DeleteAppointmentType(appointmentTypeID));
        }

        public long CreateAppointment_New(Appointment appointment)
        {
            return Call(da => da.CreateAppointment_New(appointment, OrganisationID));
        }

        public long CreateSpecialAppointment_New(SpecialAppointment appointment)
        {
            return Call(da => da.CreateSpecialAppointment_New(appointment, OrganisationID));
        }

        public long CreateAppointmentType(AppointmentsType appointmentType)
        {
            return Call(da => da.CreateAppointmentType(appointmentType, OrganisationID));
        }

        public AppointmentsType[] GetAppointmentsTypes()
        {
            return Call(da => da.GetAppointmentsTypes(OrganisationID).ToArray());
        }

        public long SaveScheduleProperties(Schedule schedule, long partyId)
        {
            return Call(da => da.SaveScheduleProperties(schedule, OrganisationID, partyId));
        }

        public Schedule GetScheduleProperties(long partyId)
        {
            return Call(da => da.GetScheduleProperties(OrganisationID, partyId));
        }

        /// <summary>Replaces the consultation hours of the schedule in one transaction.</summary>
        public void SaveScheduleWorkingHours(WorkingHoursSegment[] workingHours, long scheduleID)
        {
            using (DbContext db = new DbContext())
            {
                db.BeginTransaction();
                try
                {
                    new DataAccessAppointment(db).SaveScheduleWorkingHours(workingHours, scheduleID);
                    db.Commit();
                }
                catch
                {
                    db.Rollback();
                    throw;
                }
            }
        }

        public WorkingHoursSegment[] GetScheduleWorkingHours(long scheduleID)
        {
            return Call(da => da.GetScheduleWorkingHours(scheduleID).ToArray());
        }

        public void Dispose()
        {
        }

        /// <summary>Runs one call of the data layer on its own context.</summary>
        private static T Call<T>(Func<DataAccessAppointment, T> call)
        {
            using (DbContext db = new DbContext())
                return call(new DataAccessAppointment(db));
        }

        private static void Call(Action<DataAccessAppointment> call)
        {
            using (DbContext db = new DbContext())
                call(new DataAccessAppointment(db));
        }
    }
}
