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
        /// <summary>The type's colour, held as <see cref="TypeColorArgb"/> (what the data layer stores and the web service carries);
        /// 0, a type without a colour (an appointment without type), is no colour.</summary>
        [System.Xml.Serialization.XmlIgnore]
        public System.Drawing.Color TypeColor
        {
            get { return TypeColorArgb == 0 ? System.Drawing.Color.Empty : System.Drawing.Color.FromArgb(TypeColorArgb); }
            set { TypeColorArgb = value.ToArgb(); }
        }
        public int TypeColorArgb { get; set; }
    }
}
