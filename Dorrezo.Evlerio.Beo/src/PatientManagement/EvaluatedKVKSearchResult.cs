using System;

namespace Dorrezo.Evlerio.Beo.PatientManagement
{
    /// <summary>
    /// Holds combindation of patient and information about how good the KVK card matches the patient.
    /// </summary>
    [Serializable()]
    public class EvaluatedKVKSearchResult
    {
        /// <summary>
        /// Gets or sets the matched patient.
        /// </summary>
        public Patient MatchedPatient { get; set; }

        /// <summary>
        /// Gets or sets how good the KVK card matches the patient.
        /// </summary>
        public KVKMatchQuality MatchQuality { get; set; }
    }
}
