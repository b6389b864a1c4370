using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Appointments
{
    [Serializable]
    public partial class AppointmentRequest
    {
        public long? CostCenterId { get; set; }
        public System.DateTime EndDate { get; set; }
        public System.DateTime StartDate { get; set; }
    }
}
