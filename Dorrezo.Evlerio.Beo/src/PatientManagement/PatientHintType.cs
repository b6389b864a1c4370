using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.PatientManagement
{
    [Serializable]
    /// <summary>Kind of a patient hint, stored as its number.</summary>
    public enum PatientHintType
    {
        /// <summary>No kind (XML serialization takes no enum without a member).</summary>
        None = 0
    }
}
