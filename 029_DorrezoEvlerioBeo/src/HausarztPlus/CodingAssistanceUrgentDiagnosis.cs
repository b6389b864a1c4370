using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.HausarztPlus
{
    [Serializable]
    public partial class CodingAssistanceUrgentDiagnosis
    {
        public System.Collections.Generic.List<CodingAssistanceChronicDiagnosis> ChronicDiagnoses { get; set; }
        public object DiagnosisCode { get; set; }
        public string Position4 { get; set; }
        public string Position5 { get; set; }
    }
}
