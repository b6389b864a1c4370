using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Security.Wrapper
{
    [Serializable]
    public partial class CodingAssistanceRequest
    {
        public System.DateTime Date { get; set; }
        public bool HasOldDiagnoses { get; set; }
        public long KvRegion { get; set; }
        public Dorrezo.Evlerio.Security.Wrapper.MainHealthInsurance MainHI { get; set; }
        public Dorrezo.Evlerio.Security.Wrapper.CodingAssistanceDiagnosis NewDiagnosis { get; set; }
        public System.Collections.Generic.List<Dorrezo.Evlerio.Security.Wrapper.CodingAssistanceDiagnosis> OldDiagnoses { get; set; }
    }
}
