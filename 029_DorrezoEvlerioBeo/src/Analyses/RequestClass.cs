using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Analyses
{
    [Serializable]
    public partial class RequestClass
    {
    }
}
