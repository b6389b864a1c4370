using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.HausarztPlus
{
    /// <summary>
    /// Answer of the online participation check: the contracts the patient is enrolled in, the
    /// contracts that were asked for, and the message of a failed check.
    /// </summary>
    [Serializable]
    public class PatientParticipationWeldelorResponse
    {
        public List<PatientParticipationDetailHZV> ContractIdentifiyingNames { get; set; } = new List<PatientParticipationDetailHZV>();
        public List<string> RequestedContracts { get; set; } = new List<string>();
        public string ErrorMessage { get; set; }

        /// <summary>
        /// True when the check ended with a message.
        /// </summary>
        public bool IsErroneous
        {
            get { return !string.IsNullOrEmpty(ErrorMessage); }
        }
    }

    /// <summary>
    /// One contract the online check found the patient enrolled in; RegisteredOwnSurgery tells
    /// whether the enrolment is with the asking surgery.
    /// </summary>
    [Serializable]
    public class PatientParticipationDetailHZV
    {
        public string IdentifyingName { get; set; }
        public bool RegisteredOwnSurgery { get; set; }
    }
}
