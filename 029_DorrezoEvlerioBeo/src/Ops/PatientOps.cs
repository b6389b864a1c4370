using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Ops
{
    [Serializable]
    public partial class PatientOps
    {
        public Dorrezo.Evlerio.Beo.Diagnoses.CustomBase CustomOps { get; set; }
        public System.DateTime Date { get; set; }
        public Dorrezo.Evlerio.Beo.Diagnoses.SideLocalization FK6004 { get; set; }
        public object PatientId { get; set; }
        public long PatientOpsId { get; set; }
        public Dorrezo.Evlerio.Beo.Phr.SystemEntryType SystemEntryType { get; set; }
        public string ToPatientRecordString() { throw new NotImplementedException(); }
        public object UserId { get; set; }
    }
}
