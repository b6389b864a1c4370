using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.PatientManagement
{
    [Serializable]
    public enum SmokingAnamnesis
    {
        Ex_Raucher,
        ExSmoker,
        FormerSmoker,
        NeverSmoked,
        Nichtraucher,
        NonSmoker,
        Raucher,
        Smoker,
        Unbekannt,
        Undefined,
    }
}
