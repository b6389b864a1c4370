using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.PatientManagement
{
    [Serializable]
    public enum KVKMatchQuality
    {
        Exact,
        /// <summary>049's name for 105's Exact: the card's membership number matched.</summary>
        KVNumberMatched = Exact,
        Poor,
        /// <summary>049's name for 105's Poor: only name and birth date matched.</summary>
        NamesAndBirthdateMatched = Poor,
    }
}
