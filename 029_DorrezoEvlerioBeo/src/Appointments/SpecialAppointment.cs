using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Appointments
{
    [Serializable]
    public partial class SpecialAppointment
    {
        public int AppointmentSpecialID { get; set; }
        public long CostCenterId { get; set; }
        public string Description { get; set; }
        public System.DateTime EndDate { get; set; }
        public long OrganisationID { get; set; }
        public string Remark { get; set; }
        public object Resources { get; set; }
        public System.DateTime StartDate { get; set; }
    }
}
