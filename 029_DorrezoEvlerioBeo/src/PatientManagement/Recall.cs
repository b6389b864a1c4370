using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.PatientManagement
{
    [Serializable]
    public partial class Recall
    {
        public System.DateTime Changed { get; set; }
        public long CostCenterId { get; set; }
        public System.DateTime Created { get; set; }
        public string Cypher { get; set; }
        public string Description { get; set; }
        public string Diagnosis { get; set; }
        public long Id { get; set; }
        public int NumberOfDays { get; set; }
        public Dorrezo.Evlerio.Beo.Analyses.SmartObjects.Patient Patient { get; set; }
        public long PatientId { get; set; }
        public RecallState RecallState { get; set; }
        public object RecallStateText { get; set; }
        public RecallType RecallType { get; set; }
        public object RecallTypeText { get; set; }
        public System.DateTime? Reminded { get; set; }
        public System.DateTime TargetDate { get; set; }
    }
}
