using System;

namespace Dorrezo.Evlerio.Services.Dmp.Contract
{
    /// <summary>
    /// The relevant events since the last documentation (coronary heart disease).
    /// </summary>
    public class DmpKhkRelevantOccurences
    {
        public bool? HeartAttack { get; set; }

        public bool? HeartAttackWithinLast12Months { get; set; }

        public bool? Angina { get; set; }

        public bool? Stroke { get; set; }

        public bool? None { get; set; }
    }
}
