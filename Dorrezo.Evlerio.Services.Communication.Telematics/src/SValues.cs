using System;

namespace Dorrezo.Evlerio.Services.Communication.Telematics
{
    /// <summary>
    /// Constant-Klasses for several text
    /// </summary>
    [Serializable]
    public enum SValues
    {
        /// <summary>
        /// Observation code for allergies
        /// </summary>
        AllergyObservationCode = 0,

        /// <summary>
        /// The allergy source for observation
        /// </summary>
        AllergyObservationSource = 1,

        /// <summary>
        /// The allergy state
        /// </summary>
        AllergyObservationState = 2

    }
}
