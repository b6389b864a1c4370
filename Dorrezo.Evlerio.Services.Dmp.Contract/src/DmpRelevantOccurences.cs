using System;

namespace Dorrezo.Evlerio.Services.Dmp.Contract
{
    /// <summary>
    /// The relevant events since the last documentation (diabetes).
    /// </summary>
    public class DmpRelevantOccurences
    {
        public bool? Amputation { get; set; }

        public bool? Blindness { get; set; }

        public bool? HeartAttack { get; set; }

        public bool? NephriticSubstituteTherapy { get; set; }

        public bool? NoMentionedOccurrences { get; set; }

        public bool? Stroke { get; set; }
    }
}
