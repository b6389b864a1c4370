using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Appointments
{
    [Serializable]
    public partial class AppointmentChangedArgs : EventArgs
    {
        public AppointmentChangedArgs() : this(-1) { }
        public AppointmentChangedArgs(long patientId) { PatientId = patientId; }

        /// <summary>The patient whose appointment changed, or -1 when unknown.</summary>
        public long PatientId { get; set; }
    }
}
