/*
 * Describes one contract participation of a patient: contract, fee annex name, proxy flag and
 * optional start date.
 */
using System;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract
{
    public class VerifierPatientParticipation
    {
        public String ContractIdentifier { get; set; }

        public String FeeAnnexIdentifyingName { get; set; }

        public bool IsProxyParticipation { get; set; }
        
        public DateTime? ParticipationFrom { get; set; }
    }
}
