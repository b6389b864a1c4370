using System;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;

namespace Dorrezo.Evlerio.Beo.Leistungsvergabe
{
    /// <summary>
    /// A fee code among the most assigned ones (of a patient or of the surgery): the code, its fee
    /// schedule, how often and when last it was assigned.
    /// </summary>
    [Serializable]
    public class TopLeistung
    {
        /// <summary>The fee code (field 5001).</summary>
        public string FK5001 { get; set; }

        /// <summary>The fee schedule of the code (field 4121).</summary>
        public GebuehrenOrdnung FK4121 { get; set; }

        public string Leistungstext { get; set; }

        public int TotalQuantity { get; set; }

        public DateTime LastAssignmentDate { get; set; }
    }
}
