using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.PatientManagement
{
    /// <summary>
    /// Answer of a patient hint query.
    /// </summary>
    [Serializable]
    public class PatientHintResponse
    {
        public List<PatientHint> Data { get; set; }
    }
}
