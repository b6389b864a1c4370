using System;

namespace Dorrezo.Evlerio.Beo.PatientManagement
{
    /// <summary>
    /// Bits of a patient's contract participation state (Patient.HzVFAPState), as the contract
    /// check stores them; 0 means not checked.
    /// </summary>
    [Flags]
    public enum ContractState : uint
    {
        None = 0,
        /// <summary>Full participant of the contract</summary>
        FullParticipant = 1
    }
}
