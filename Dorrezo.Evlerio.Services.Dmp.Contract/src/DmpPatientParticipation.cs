using System;

namespace Dorrezo.Evlerio.Services.Dmp.Contract
{
    /// <summary>
    /// A patient's participation in one programme, under its DMP case number.
    /// </summary>
    public class DmpPatientParticipation
    {
        public long DmpPatientParticipationId { get; set; }

        public long PatientId { get; set; }

        public string IdentifyingName { get; set; }

        public DateTime? RevisionValidFrom { get; set; }

        public string DmpFallNummer { get; set; }

        public DateTime? DmpFallNummerFixed { get; set; }
    }
}
