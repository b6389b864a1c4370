using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Analyses.SmartObjects
{
    [Serializable]
    /// <summary>Kind of a digital sample document, stored as its number.</summary>
    public enum DigMusDocumentType
    {
    }
}
