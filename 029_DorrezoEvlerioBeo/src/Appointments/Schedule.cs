using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Appointments
{
    [Serializable]
    public partial class Schedule
    {
        public int ColumnsPerDay { get; set; }
        public List<Ressource> CurrentResources { get; set; } = new List<Ressource>();
        public System.DateTime DayEndsAt { get; set; }
        public System.DateTime DayStartsAt { get; set; }
        public Dorrezo.Evlerio.Beo.Appointments.AppointmentViewEnum DefaultView { get; set; }
        public bool HolidayIsVisible { get; set; }
        public bool NoQuestionWhenMWR { get; set; }
        public Dorrezo.Evlerio.Beo.Appointments.AppointmentErrorStateEnum OutOfConsultationHours { get; set; }
        public Dorrezo.Evlerio.Beo.Appointments.AppointmentErrorStateEnum PatientSchedulingConflict { get; set; }
        public long ScheduleID { get; set; }
        public Dorrezo.Evlerio.Beo.Appointments.AppointmentErrorStateEnum SchedulingConflict { get; set; }
        public int TimeSlice { get; set; }
        public List<WorkingHoursSegment> WorkingHours { get; set; } = new List<WorkingHoursSegment>();
        public bool WriteProtocol { get; set; }
    }
}
