using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Appointments
{
    /// <summary>
    /// A user's calendar settings. One not stored yet (the data layer's new Schedule) holds the
    /// settings page's own defaults: 08:00 to 17:00, 5-minute slots, one column a day; its slot
    /// and column choices hold no 0, and the views cast the slot length to their interval.
    /// </summary>
    [Serializable]
    public partial class Schedule
    {
        public int ColumnsPerDay { get; set; } = 1;
        public List<Ressource> CurrentResources { get; set; } = new List<Ressource>();
        public System.DateTime DayEndsAt { get; set; } = System.DateTime.Today.AddMinutes(1020);
        public System.DateTime DayStartsAt { get; set; } = System.DateTime.Today.AddMinutes(480);
        public Dorrezo.Evlerio.Beo.Appointments.AppointmentViewEnum DefaultView { get; set; }
        public bool HolidayIsVisible { get; set; }
        public bool NoQuestionWhenMWR { get; set; }
        public Dorrezo.Evlerio.Beo.Appointments.AppointmentErrorStateEnum OutOfConsultationHours { get; set; }
        public Dorrezo.Evlerio.Beo.Appointments.AppointmentErrorStateEnum PatientSchedulingConflict { get; set; }
        public long ScheduleID { get; set; }
        public Dorrezo.Evlerio.Beo.Appointments.AppointmentErrorStateEnum SchedulingConflict { get; set; }
        public int TimeSlice { get; set; } = 5;
        public List<WorkingHoursSegment> WorkingHours { get; set; } = new List<WorkingHoursSegment>();
        public bool WriteProtocol { get; set; }
    }
}
