using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.HausarztPlus
{
    [Serializable]
    public partial class CodingAssistanceUrgentDiagnosis
    {
        /// <summary>103's reader adds the chronic diagnoses to a new one.</summary>
        public CodingAssistanceUrgentDiagnosis()
        {
            ChronicDiagnoses = new System.Collections.Generic.List<CodingAssistanceChronicDiagnosis>();
        }

        public System.Collections.Generic.List<CodingAssistanceChronicDiagnosis> ChronicDiagnoses { get; set; }
        public long ID { get; set; }
        public string DiagnosisCode { get; set; }
        public string Position4 { get; set; }
        public string Position5 { get; set; }
    }
}
