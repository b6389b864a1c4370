using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.PatientManagement
{
    [Serializable]
    public partial class AdditionalDataGroup
    {
    }
}
