using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.HausarztPlus
{
    [Serializable]
    public partial class OBVINORCheckPatient
    {
        public void AddMsg(string p0, object p1) { throw new NotImplementedException(); }
        public bool HasErrors { get; set; }
        public bool IsInOBVINOR { get; set; }
        public bool Ok { get; set; }
        public long PatientId { get; set; }
        public string TransferId { get; set; }
    }
}
