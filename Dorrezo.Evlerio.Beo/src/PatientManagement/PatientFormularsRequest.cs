using System;

namespace Dorrezo.Evlerio.Beo.PatientManagement
{
    /// <summary>
    /// Query for the forms of a patient's record.
    /// </summary>
    [Serializable]
    public class PatientFormularsRequest
    {
        public long PatientId { get; set; }

        public long CostCenterId { get; set; }

        public long? PatientClusterId { get; set; }

        public DateTime? From { get; set; }

        public DateTime? Until { get; set; }
        /// <summary>True: From and Until are not filled in from NumberOfMonth.</summary>
        public bool NoTimeRange { get; set; }
        /// <summary>Length of the period in months, from whichever end is given.</summary>
        public int NumberOfMonth { get; set; }
        /// <summary>The entry types whose forms are listed.</summary>
        public System.Collections.Generic.List<Dorrezo.Evlerio.Beo.Phr.SystemEntryType> EntryTypes { get; set; } = new System.Collections.Generic.List<Dorrezo.Evlerio.Beo.Phr.SystemEntryType>();
    }
}
