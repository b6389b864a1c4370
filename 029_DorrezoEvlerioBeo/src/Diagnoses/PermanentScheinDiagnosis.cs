using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Diagnoses
{
    [Serializable]
    public partial class PermanentScheinDiagnosis
    {
        public System.Collections.Generic.List<Dorrezo.Common.DataContainer.ErrorMessage> CheckDiagnosisRules(Dorrezo.Evlerio.Beo.PatientManagement.Patient p0, object p1, object p2, string p3, bool p4) { throw new NotImplementedException(); }
        public System.DateTime Date { get; set; }
        public Dorrezo.Evlerio.Beo.Diagnoses.DiagnosticSureness FK3674 { get; set; }
        public Dorrezo.Evlerio.Beo.Diagnoses.SideLocalization FK3675 { get; set; }
        public System.Collections.Generic.List<string> FK3676 { get; set; }
        public System.Collections.Generic.List<string> FK3677 { get; set; }
        public bool IsAbrechnungsrelevant { get; set; }
        public Dorrezo.Evlerio.Beo.Diagnoses.PermanentDiagnosis PermanentDiagnosis { get; set; }
        public long PermanentScheinDiagnosisId { get; set; }
        public long ScheinId { get; set; }
        public Dorrezo.Evlerio.Beo.Phr.SystemEntryType SystemEntryType { get; set; }
        public string ToPatientRecordString() { throw new NotImplementedException(); }
    }
}
