using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Security.Wrapper
{
    [Serializable]
    public partial class CodingAssistanceRequest
    {
        public CodingAssistanceRequest()
        {
        }

        /// <summary>
        /// A request for the new diagnosis, with the diagnoses already on the Schein (049's coding assistance).
        /// </summary>
        public CodingAssistanceRequest(CodingAssistanceDiagnosis newDiagnosis, List<CodingAssistanceDiagnosis> oldDiagnoses)
        {
            NewDiagnosis = newDiagnosis;
            OldDiagnoses = oldDiagnoses;
            HasOldDiagnoses = oldDiagnoses != null && oldDiagnoses.Count > 0;
        }

        public System.DateTime Date { get; set; }
        public bool HasOldDiagnoses { get; set; }
        public long KvRegion { get; set; }
        public Dorrezo.Evlerio.Security.Wrapper.MainHealthInsurance MainHI { get; set; }
        public Dorrezo.Evlerio.Security.Wrapper.CodingAssistanceDiagnosis NewDiagnosis { get; set; }
        public System.Collections.Generic.List<Dorrezo.Evlerio.Security.Wrapper.CodingAssistanceDiagnosis> OldDiagnoses { get; set; }
    }
}
