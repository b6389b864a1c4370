using System;

namespace Dorrezo.Evlerio.Beo.Medication
{
    /// <summary>
    /// The producer of a pharmaceutical, as the catalogue's Producer converts to it.
    /// </summary>
    [Serializable]
    public partial class PharmaceuticalProducer
    {
        public string ShortName { get; set; }
        public string LongName { get; set; }
        public string Street { get; set; }
        public string ZipCode { get; set; }
        public string City { get; set; }
        public string Country { get; set; }
        public string Phone { get; set; }
        public string Fax { get; set; }
    }
}
