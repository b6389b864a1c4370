using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Analyses.SmartObjects
{
    [Serializable]
    /// <summary>State of a digital sample document, stored as its number.</summary>
    public enum DigMusStates
    {
        /// <summary>No state (XML serialization takes no enum without a member).</summary>
        None = 0
    }
}
