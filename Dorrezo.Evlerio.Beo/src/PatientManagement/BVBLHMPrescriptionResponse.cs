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

        /// <summary>Number of approvals in Data (0 without any).</summary>
        public int Count => Data == null ? 0 : Data.Count;
    }
}
