using System;

namespace Dorrezo.Evlerio.Beo.Diagnoses.KRW
{
    /// <summary>
    /// Request of the KBV coding rules (Kodierregeln) valid on a date, optionally checked against
    /// the diagnoses of one Schein at a given time of checking.
    /// </summary>
    [Serializable]
    public class KRWSearchRequest
    {
        public DateTime Date { get; set; }
        public long CostCenterId { get; set; }
        public long PatientId { get; set; }
        public long ScheinId { get; set; }
        public bool AddSurgeryValues { get; set; }
        public KRWCheckTime CheckTime { get; set; }
        public CustomDiagnosis[] Diagnoses { get; set; }
    }
}
