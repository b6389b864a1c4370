using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Appointments
{
    /// <summary>A period without consultation (holiday) of the appointment calendar.</summary>
    [Serializable]
    public class AppointmentHoliday
    {
        public long AppointmentHolidayID { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public string Description { get; set; }
        public string Remark { get; set; }
    }

    /// <summary>A consultation period of a weekday (only the time of day of StartsAt/EndsAt counts).</summary>
    [Serializable]
    public class WorkingHoursSegment
    {
        public DayOfWeek WeekDay { get; set; }
        public DateTime StartsAt { get; set; }
        public DateTime EndsAt { get; set; }
    }

    /// <summary>How many appointments of a type a user (party) has in a period.</summary>
    [Serializable]
    public class AppointmentUserSum
    {
        public long PartyId { get; set; }
        public AppointmentsType Type { get; set; } = new AppointmentsType();
        public int Sum { get; set; }
    }

    /// <summary>The appointments of a user in a period with the sums per appointment type.</summary>
    [Serializable]
    public class AppointmentUserResult
    {
        public List<Appointment> Appointments { get; set; } = new List<Appointment>();
        public List<AppointmentUserSum> AppointmentUserSums { get; set; } = new List<AppointmentUserSum>();

        public bool HasSums
        {
            get { return AppointmentUserSums.Count > 0; }
        }

        public bool HasAppointments
        {
            get { return Appointments.Count > 0; }
        }

        /// <summary>
        /// The appointments of the given type (none when type is null) of the user with the given
        /// party id (0: of every user), by start.
        /// </summary>
        public List<Appointment> GetAppointments(long partyId, AppointmentsType type)
        {
            if (type == null) return new List<Appointment>();
            List<Appointment> list = Appointments.FindAll(a => a.AppointmentsType != null && a.AppointmentsType.AppointmentsTypeID == type.AppointmentsTypeID
                && (partyId == 0 || a.Resources != null && a.Resources.Exists(r => r.Type == RessourceTypeEnum.User && r.RessourceID == partyId)));
            list.Sort((x, y) => x.StartDate.CompareTo(y.StartDate));
            return list;
        }

        /// <summary>The sum of the given user and appointment type, or null.</summary>
        public AppointmentUserSum GetSum(long partyId, AppointmentsType type)
        {
            if (type == null) return null;
            return AppointmentUserSums.Find(s => s.PartyId == partyId && s.Type.AppointmentsTypeID == type.AppointmentsTypeID);
        }
    }
}
