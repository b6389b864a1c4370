using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Analyses.SmartObjects
{
    [Serializable]
    /// <summary>Kind of a digital sample document, stored as its number.</summary>
    public enum DigMusDocumentType
    {
        /// <summary>No type (XML serialization takes no enum without a member).</summary>
        None = 0
    }
}
