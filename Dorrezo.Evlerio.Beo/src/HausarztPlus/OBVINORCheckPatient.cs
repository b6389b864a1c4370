using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.HausarztPlus
{
    [Serializable]
    public partial class OBVINORCheckPatient : Dorrezo.Evlerio.Beo.Common.OBVINORError
    {
        public bool IsInOBVINOR { get; set; }
        public bool Ok { get; set; }
        public long PatientId { get; set; }
        public string TransferId { get; set; }
    }
}
