using System;

namespace Dorrezo.Evlerio.Services.Dmp.Contract
{
    /// <summary>
    /// Participation in an additional module of the programme.
    /// </summary>
    public class DmpModuleParticipation
    {
        public bool? ChronicHeartFailure { get; set; }
    }
}
