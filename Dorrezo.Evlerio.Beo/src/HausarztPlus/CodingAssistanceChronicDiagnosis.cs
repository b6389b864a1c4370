using System;

namespace Dorrezo.Evlerio.Beo.HausarztPlus
{
    /// <summary>A chronic diagnosis code (with positions 4 and 5) that a "condition after" (Z) diagnosis of the coding assistance stands for.</summary>
    [Serializable]
    public class CodingAssistanceChronicDiagnosis
    {
        public long ID { get; set; }
        /// <summary>Id of the urgent (Z) diagnosis it belongs to.</summary>
        public long UDID { get; set; }
        public string DiagnosisCode { get; set; }
        public string Position4 { get; set; }
        public string Position5 { get; set; }
    }
}
