using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Appointments
{
    [Serializable]
    public partial class Appointment
    {
        public long AppointmentID { get; set; }
        public Dorrezo.Evlerio.Beo.Appointments.AppointmentsType AppointmentsType { get; set; } = new Dorrezo.Evlerio.Beo.Appointments.AppointmentsType();
        /// <summary>A copy of the appointment with its own resource list.</summary>
        public Appointment Clone()
        {
            Appointment copy = (Appointment)MemberwiseClone();
            if (Resources != null)
                copy.Resources = new List<Ressource>(Resources);
            return copy;
        }
        public long CostCenterId { get; set; }
        public string Description { get; set; }
        public System.DateTime EndDate { get; set; }
        /// <summary>The first waiting room among the appointment's resources, or null.</summary>
        public Ressource GetFirstWaitingRoom()
        {
            return Resources == null ? null : Resources.Find(r => r != null && r.Type == RessourceTypeEnum.WaitingRoom);
        }
        public bool HasWaitingRoom { get; set; }
        public bool IsSpecial { get; set; }
        public string ParticipatingPersons { get; set; }
        public Dorrezo.Evlerio.Beo.PatientManagement.Patient Patient { get; set; } = new Dorrezo.Evlerio.Beo.PatientManagement.Patient();
        public long PatientID { get; set; }
        public string Remark { get; set; }
        public System.Collections.Generic.List<Dorrezo.Evlerio.Beo.Appointments.Ressource> Resources { get; set; } = new System.Collections.Generic.List<Dorrezo.Evlerio.Beo.Appointments.Ressource>();
        public System.DateTime StartDate { get; set; }
        public Dorrezo.Evlerio.Beo.Appointments.AppointmentStateEnum State { get; set; }
        /// <summary>The start as date and time, as the patient module lists appointments.</summary>
        public override string ToString()
        {
            return StartDate.ToShortDateString() + " " + StartDate.ToShortTimeString();
        }
    }
}
