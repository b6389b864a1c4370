using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Appointments
{
    [Serializable]
    public partial class SpecialAppointment
    {
        public long AppointmentSpecialID { get; set; }
        public long CostCenterId { get; set; }
        public string Description { get; set; }
        public System.DateTime EndDate { get; set; }
        public long OrganisationID { get; set; }
        public string Remark { get; set; }
        public System.Collections.Generic.List<Dorrezo.Evlerio.Beo.Appointments.Ressource> Resources { get; set; } = new System.Collections.Generic.List<Dorrezo.Evlerio.Beo.Appointments.Ressource>();
        public System.DateTime StartDate { get; set; }
    }
}
