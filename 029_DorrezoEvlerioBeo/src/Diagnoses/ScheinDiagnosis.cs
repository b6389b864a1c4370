using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Diagnoses
{
    [Serializable]
    public partial class ScheinDiagnosis
    {
        public System.Collections.Generic.List<Dorrezo.Common.DataContainer.ErrorMessage> CheckDiagnosisRules(object p0, Dorrezo.Evlerio.Beo.PatientManagement.Patient p1, object p2, object p3, string p4, bool p5) { throw new NotImplementedException(); }
        public Dorrezo.Evlerio.Beo.Diagnoses.CustomBase CustomDiagnosis { get; set; }
        public System.DateTime? Date { get; set; }
        public Dorrezo.Evlerio.Beo.Diagnoses.DiagnosticSureness FK6003 { get; set; }
        public Dorrezo.Evlerio.Beo.Diagnoses.SideLocalization FK6004 { get; set; }
        public System.Collections.Generic.List<string> FK6006 { get; set; }
        public System.Collections.Generic.List<string> FK6008 { get; set; }
        public object IdDetail { get; set; }
        public bool IsAbrechnungsrelevant { get; set; }
        public long PatientVisitId { get; set; }
        public bool Permanent { get; set; }
        public long ScheinDiagnosisId { get; set; }
        public Dorrezo.Evlerio.Beo.Phr.SystemEntryType SystemEntryType { get; set; }
        public string ToPatientRecordString() { throw new NotImplementedException(); }
        public string ToPatientRecordStringShort() { throw new NotImplementedException(); }
        public long UserId { get; set; }
    }
}
