using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Diagnoses
{
    [Serializable]
    public partial class WhoDiagnosis
    {
        public object Advice { get; set; }
        public System.Collections.Generic.List<Dorrezo.Evlerio.Beo.Diagnoses.WhoDiagnosis> ChildWhoDiagnoses { get; set; }
        public object Code { get; set; }
        public object Date { get; set; }
        public object Exclusive { get; set; }
        public object Inclusive { get; set; }
        public object Name { get; set; }
        public long? WhoDiagnosisId { get; set; }
    }
}
