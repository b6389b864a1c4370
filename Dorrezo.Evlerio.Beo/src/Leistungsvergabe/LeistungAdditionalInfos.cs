using System;

namespace Dorrezo.Evlerio.Beo.Leistungsvergabe
{
    /// <summary>
    /// The additional information entered for a service (the fields of
    /// <see cref="LeistungAdditionalInfo"/>): the BSNR and LANR of the physician it was provided
    /// for, the time of an unplanned urgent visit and a free information text.
    /// </summary>
    [Serializable]
    public class LeistungAdditionalInfos
    {
        public string Bsnr { get; set; }
        public string Lanr { get; set; }
        /// <summary>DateTime.MinValue when the service was no unplanned urgent visit.</summary>
        public DateTime UnplannedUrgentVisit { get; set; }
        public string Info { get; set; }
        /// <summary>The name and city of an additional physician.</summary>
        public string Name { get; set; }
        public string City { get; set; }
        /// <summary>True where the user entered these values in the client; null where not known.</summary>
        public bool? IsNewFromGUI { get; set; }
    }
}
