using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Diagnoses
{
    [Serializable]
    public partial class WhoDiagnosis
    {
        public WhoDiagnosis() { }

        /// <summary>A code of the WHO ICD catalogue with its texts and its sub-codes.</summary>
        public WhoDiagnosis(long? whoDiagnosisId, string code, string name, string advice, string inclusive, string exclusive,
            DateTime date, List<WhoDiagnosis> childWhoDiagnoses)
        {
            WhoDiagnosisId = whoDiagnosisId;
            Code = code;
            Name = name;
            Advice = advice;
            Inclusive = inclusive;
            Exclusive = exclusive;
            Date = date;
            ChildWhoDiagnoses = childWhoDiagnoses;
        }

        public string Advice { get; set; }
        public System.Collections.Generic.List<Dorrezo.Evlerio.Beo.Diagnoses.WhoDiagnosis> ChildWhoDiagnoses { get; set; }
        public string Code { get; set; }
        public DateTime Date { get; set; }
        public string Exclusive { get; set; }
        public string Inclusive { get; set; }
        public string Name { get; set; }
        public long? WhoDiagnosisId { get; set; }
    }
}
