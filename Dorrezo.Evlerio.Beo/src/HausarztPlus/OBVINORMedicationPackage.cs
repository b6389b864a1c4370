using System;

namespace Dorrezo.Evlerio.Beo.HausarztPlus
{
    /// <summary>
    /// The catalogue data of one medication package on an OBVINOR document entry: filled from
    /// the medication catalogue when the CDA is created, and written into the medication table
    /// and the consumable material of the CDA.
    /// </summary>
    [Serializable]
    public class OBVINORMedicationPackage
    {
        public string PZN { get; set; }
        public string ATCCode { get; set; }
        public string ATCName { get; set; }
        public string DarreichungsForm { get; set; }
        public string Handelsname { get; set; }
        public string Stärke { get; set; }
        public string Einheit { get; set; }
        public string Menge { get; set; }
        public string Wirkstoff { get; set; }
        public string WeitereInformationen { get; set; }
    }
}
