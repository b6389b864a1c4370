using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.PatientManagement
{
    [Serializable]
    public partial class Recall : BasePatientSubData
    {
        public string Cypher { get; set; }
        public string Diagnosis { get; set; }
        public int NumberOfDays { get; set; }
        public RecallState RecallState { get; set; }
        public object RecallStateText { get; set; }
        public RecallType RecallType { get; set; }
        public object RecallTypeText { get; set; }
        public System.DateTime? Reminded { get; set; }
        public System.DateTime TargetDate { get; set; }
    }
}
