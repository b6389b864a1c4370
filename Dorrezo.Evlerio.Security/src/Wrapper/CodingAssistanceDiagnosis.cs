using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Security.Wrapper
{
    [Serializable]
    public partial class CodingAssistanceDiagnosis
    {
        public System.Collections.Generic.List<CodingAssistanceDiagnosis> ChildDiagnosis { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
        public string Localisation { get; set; }
        public string MainDiagnosisCode { get; set; }
        public string MainDiagnosisName { get; set; }
        public string Sureness { get; set; }
    }
}
