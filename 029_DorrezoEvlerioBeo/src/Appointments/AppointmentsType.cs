using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Appointments
{
    [Serializable]
    public partial class AppointmentsType
    {
        public long AppointmentsTypeID { get; set; }
        public string Description { get; set; }
        public int Duration { get; set; }
        public string Name { get; set; }
        public string ShortName { get; set; }
        public System.Drawing.Color TypeColor { get; set; }
        public int TypeColorArgb { get; set; }
    }
}
