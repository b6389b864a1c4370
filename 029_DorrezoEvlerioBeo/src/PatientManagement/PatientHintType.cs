using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.PatientManagement
{
    [Serializable]
    /// <summary>Kind of a patient hint, stored as its number.</summary>
    public enum PatientHintType
    {
    }
}
