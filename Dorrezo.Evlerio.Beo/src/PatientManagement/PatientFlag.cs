using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.PatientManagement
{
    [Serializable]
    public partial class PatientFlag : BasePatientSubData
    {
        public string CypherGoae { get; set; }
        public string CypherKv { get; set; }
        public string CypherWeldelor { get; set; }
        public bool GoaeAccounted { get; set; }
        public bool HasToWait { get; set; }
        public bool KVAccounted { get; set; }
        public Dorrezo.Evlerio.Beo.PatientManagement.PatientFlagType PatientFlagType { get; set; }
        public string PatientFlagTypeText { get { return Dorrezo.Evlerio.Beo.Common.ContainerTools.GetDisplayText(PatientFlagType); } }
        public System.DateTime? ValidFrom { get; set; }
        public System.DateTime? ValidUntil { get; set; }
        public bool WeldelorAccounted { get; set; }
    }
}
