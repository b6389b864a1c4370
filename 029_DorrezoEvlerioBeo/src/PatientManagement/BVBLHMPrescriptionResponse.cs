using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.PatientManagement
{
    /// <summary>
    /// Answer of a remedy prescription query.
    /// </summary>
    [Serializable]
    public class BVBLHMPrescriptionResponse
    {
        public List<BVBLHMPrescription> Data { get; set; }
    }
}
