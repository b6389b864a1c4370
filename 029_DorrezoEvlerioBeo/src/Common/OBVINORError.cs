using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Common
{
    [Serializable]
    public enum OBVINORError
    {
        MsgType,
    }
}
